using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implements an iteration interface over specified Iterator of database versions.
	/// </summary>
	public class DatabaseVersionIterator : IDatabaseVersionIterator, IElementIterator
	{
		
		//enumeration
		private System.Collections.IEnumerator m_versionEnumeration = null;
		
		public DatabaseVersionIterator(IDatabaseVersionEnumerable databaseVersionEnumerable)
		{
			DatabaseVersionConsumer cons = new DatabaseVersionConsumer(this);
			// All versions are gathered before iterating, so the iterator is a snapshot taken at
			// construction.
			databaseVersionEnumerable.enumerate(cons);
			m_versionEnumeration = cons.Versions.GetEnumerator();
		}
		
		/// <summary> Interrogates the Database Version Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// Advances the position; pair each call with exactly one next().
			return m_versionEnumeration.MoveNext();
		}
		
		public virtual int next()
		{
			try
			{
				// Versions are stored boxed in the ArrayList and unboxed here.
				int version = (System.Int32) m_versionEnumeration.Current;
				return version;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				// A zero return is ambiguous, because a stored version of 0 also returns 0.
				return 0;
			}
		}
		
		private class DatabaseVersionConsumer : IDatabaseVersionConsumer
		{
			virtual public ArrayList Versions
			{
				get
				{
					return versions;
				}
				
			}
			private DatabaseVersionIterator enclosingInstance;
			private System.Collections.ArrayList versions;
			public DatabaseVersionIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal DatabaseVersionConsumer(DatabaseVersionIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
				versions = new System.Collections.ArrayList(10);
			}
			private void  InitBlock(DatabaseVersionIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  consumeDatabaseVersion(int version)
			{
				versions.Add(version);
			}
		}
	}
}
