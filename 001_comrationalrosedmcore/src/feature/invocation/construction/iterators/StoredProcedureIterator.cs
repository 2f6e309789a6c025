/*
 * Copies the stored procedures of a package into a list at construction, using a callback
 * consumer. next then wraps each one in a transitory adapter together with the advisor and the
 * user interaction connection. hasMore advances the enumerator and next reads it, so they
 * alternate, starting with hasMore. Procedures added to the package after construction are not
 * seen.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class StoredProcedureIterator : IStoredProcedureIterator, IElementIterator
	{
		/// <summary>
		/// Filled only by the consumer during construction. Changing it once the enumerator exists
		/// makes the enumerator throw InvalidOperationException on its next move.
		/// </summary>
		public ArrayList m_storedProcedureVector = null;
		private IEnumerator m_storedProcedureEnumeration = null;
		private IModelStoreInteractionAdvisor m_advisor = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		
		/// <summary>
		/// Callback passed to the package. Each stored procedure reported is appended to the
		/// enclosing iterator's list, in order.
		/// </summary>
		private class StoredProcedureConsumer:IStoredProcedureConsumer
		{
			private void  InitBlock(StoredProcedureIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public StoredProcedureIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private StoredProcedureIterator enclosingInstance;
			
			public StoredProcedureConsumer(StoredProcedureIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			virtual public void  consumeStoredProcedure(IStoredProcedure storedProcedure)
			{
				Enclosing_Instance.m_storedProcedureVector.Add(storedProcedure);
			}
		}
		
		public StoredProcedureIterator(IStoredProcedurePackage storedProcedurePackage, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_storedProcedureVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			StoredProcedureIterator.StoredProcedureConsumer aStoredProcedureConsumer = new StoredProcedureIterator.StoredProcedureConsumer(this);
			// If enumeration fails, the exception is printed and the procedures gathered before
			// the failure remain iterable.
			try
			{
				storedProcedurePackage.enumerateStoredProcedures(aStoredProcedureConsumer);
			}
			catch (System.Exception e)
			{
                Console.Out.WriteLine(e.ToString());
			}
			// Taken after enumeration so the list is complete and stable while it is iterated.
			m_storedProcedureEnumeration = m_storedProcedureVector.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_storedProcedureEnumeration.MoveNext();
		}
		
		public virtual IStoredProcedureInteraction next()
		{
            try
            {
                IStoredProcedure storedProcedure = (IStoredProcedure)m_storedProcedureEnumeration.Current;
                // A new adapter is created on every call, even when the same position is read
                // twice.
                StoredProcedureInteractionTransitoryAdapter storedProcedureInteractionAdapter = new StoredProcedureInteractionTransitoryAdapter(storedProcedure, m_advisor, m_userInteractionConnection);
                return storedProcedureInteractionAdapter;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only this exception type becomes null; a failed cast or a failure in the adapter
                // propagates.
                return null;
            }
		}
	}
}
