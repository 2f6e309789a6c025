using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implements an iteration interface over specified Iterator. 
	/// </summary>
	public class DatabaseNameIterator : IDatabaseNameIterator, IElementIterator
	{
		
		//enumeration
		private System.Collections.IEnumerator m_databaseNameEnumeration = null;
		
		public DatabaseNameIterator(IDatabaseNameEnumerable databaseNameEnumerable)
		{
			// enumerate fills the consumer synchronously; the enumerator is taken only after all
			// names are in the list.
			DatabaseNameConsumer cons = new DatabaseNameConsumer(this);
			databaseNameEnumerable.enumerate(cons);
			m_databaseNameEnumeration = cons.DatabaseName.GetEnumerator();
		}
		
		/// <summary> Interrogates the Database Name Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// Advances the position; call once per next(), since a second call skips a name.
			return m_databaseNameEnumeration.MoveNext();
		}
		
		public virtual System.String next()
		{
			try
			{
				// Null names added by the consumer come back as null, which cannot be told apart
				// from the catch result.
				System.String str = (System.String) m_databaseNameEnumeration.Current;
				return str;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}
		
		/// <summary>
		/// Buffers every name in arrival order, duplicates and nulls included.
		/// </summary>
		private class DatabaseNameConsumer : IDatabaseNameConsumer
		{
			virtual public ArrayList DatabaseName
			{
				get
				{
					return vDatabaseNames;
				}
				
			}
			private DatabaseNameIterator enclosingInstance;
			private System.Collections.ArrayList vDatabaseNames;
			public DatabaseNameIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal DatabaseNameConsumer(DatabaseNameIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
				vDatabaseNames = new System.Collections.ArrayList(10);
			}
			private void  InitBlock(DatabaseNameIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  consumeDatabaseName(System.String databaseName)
			{
				vDatabaseNames.Add(databaseName);
			}
		}
	}
}
