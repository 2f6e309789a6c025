using System.Collections;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary> An enumerable that lazily enumerates data sources.
	/// 
	/// </summary>
	public class DataSourceEnumerable:IDataSourceEnumerable
	{
		private void  InitBlock()
		{
            dataSources = new ArrayList(10);
		}

        private ArrayList dataSources;
		
		/// <summary> Data source enumerable constructor.
		/// 
		/// </summary>
		public DataSourceEnumerable(DataSourceHashMap dataSources)
		{
			InitBlock();
			
			// The map's elements are copied once, so later changes to the map are not seen by this
			// enumerable.
			System.Collections.IEnumerator entries = dataSources.elements();
			while (entries.MoveNext() == true)
			{
				this.dataSources.Add(entries.Current);
			}
		}
		
		/// <summary> Enumerate the data sources.
		/// 
		/// </summary>
		/// <seetype cref="IDataSourceEnumerable.enumerate">
		/// </seetype>
		public virtual void  enumerate(IDataSourceConsumer dataSourceConsumer)
		{
			IEnumerator e = dataSources.GetEnumerator();
			
			while (e.MoveNext())
			{
				// Every element is cast to IDataSource, so the map must contain only data sources.
				dataSourceConsumer.consumeDataSource((IDataSource) e.Current);
			}
		}
	}
}
