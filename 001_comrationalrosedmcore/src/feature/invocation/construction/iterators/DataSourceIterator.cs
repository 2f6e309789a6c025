using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implements an iteration interface over specified Iterator of data sources. 
	/// </summary>
	public class DataSourceIterator : IDataSourceIterator, IElementIterator
	{
		
		//enumeration
		private System.Collections.IEnumerator m_dataSourceEnumeration = null;
		
		public DataSourceIterator(IDataSourceEnumerable dataSourceEnumerable)
		{
			DataSourceConsumer cons = new DataSourceConsumer(this);
			// The consumer stores IDataSource objects, but next() yields only their names.
			dataSourceEnumerable.enumerate(cons);
			m_dataSourceEnumeration = cons.DataSources.GetEnumerator();
		}
		
		/// <summary> Interrogates the Data Source Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// Advances the position; call once per next().
			return m_dataSourceEnumeration.MoveNext();
		}
		
		public virtual System.String next()
		{
			try
			{
				IDataSource dataSource = (IDataSource) m_dataSourceEnumeration.Current;
				// A null data source in the list makes this throw NullReferenceException, which
				// the catch below does not handle.
				return dataSource.Name;
			}
			catch (System.ArgumentOutOfRangeException e)
			{
				// The exception is written to standard output before null is returned.
				System.Console.Out.WriteLine(e.ToString());
				return null;
			}
		}
		
		private class DataSourceConsumer : IDataSourceConsumer
		{
			virtual public ArrayList DataSources
			{
				get
				{
					return dataSources;
				}
				
			}
			private DataSourceIterator enclosingInstance;
			private System.Collections.ArrayList dataSources;
			public DataSourceIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal DataSourceConsumer(DataSourceIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
				dataSources = new System.Collections.ArrayList(10);
			}
			private void  InitBlock(DataSourceIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  consumeDataSource(IDataSource dataSource)
			{
				dataSources.Add(dataSource);
			}
		}
	}
}
