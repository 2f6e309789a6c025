using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction.adapters;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implementation of IDBMSInteraction which is used to obtain a list of supported DBMS packages. 
	/// </summary>
	public class DBMSIterator : IDBMSIterator, IElementIterator
	{
		
		//vector holding the copy of the database list
		private System.Collections.ArrayList m_DBMSVector = null;
		
		// enumeration
		private System.Collections.IEnumerator m_DBMSEnumeration = null;
		
		/// <summary> Constructs an instance of this class using the IDomainPackage
		/// *
		/// </summary>
		/// <param name="domainPackage">the provided IDomainPackage instance
		/// 
		/// </param>
		public DBMSIterator(IDomainPackage domainPackage)
		{
			m_DBMSVector = new System.Collections.ArrayList(10);
			
			// Every supported DBMS name becomes an adapter tied to the same domain package; an
			// empty array gives an empty iterator.
			System.String[] databaseManagementSystemNames = domainPackage.querySupportedDBMSNames();
			for (int i = 0; i < databaseManagementSystemNames.Length; i++)
			{
				// The adapters are created once here, so next() hands back the same instances
				// rather than new ones.
				IDBMSInteraction dbmsInteraction = new DBMSInteractionTransitoryAdapter(databaseManagementSystemNames[i], domainPackage);
				m_DBMSVector.Add(dbmsInteraction);
			}
			
			m_DBMSEnumeration = m_DBMSVector.GetEnumerator();
		}
		
		/// <summary> Interrogates the DBMS Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// Advances the position; calling twice before next() skips a DBMS.
			return m_DBMSEnumeration.MoveNext();
		}
		
		/// <summary> Called to fetch a viable IDBMSInteraction from the iterator. As we enumerate over database schemas, if 
		/// the operation null is thrown from the underlying enumeration, we return a null as well. 
		/// </summary>
		/// <returns> an IDBMSInteraction implementor constructed from the connection information or a null if the operation cannot be completed
		/// 
		/// </returns>
		public virtual IDBMSInteraction next()
		{
			try
			{
				// Reading before the first hasMore or after the end throws
				// InvalidOperationException, which the catch does not handle.
				return (IDBMSInteraction) m_DBMSEnumeration.Current;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}

	}
}
