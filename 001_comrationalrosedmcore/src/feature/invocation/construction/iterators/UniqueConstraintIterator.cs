/*
 * Copies a table's unique constraints into a list through a callback consumer at construction.
 * Each constraint is exposed as a key constraint interaction by wrapping it in a key constraint
 * transitory adapter. hasMore advances the enumerator and next reads it, so they must alternate,
 * starting with hasMore.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class UniqueConstraintIterator : IKeyConstraintIterator, IElementIterator
	{
		/// <summary>
		/// Public, but it must not be modified once the constructor has taken its enumerator, or
		/// the next move throws InvalidOperationException.
		/// </summary>
		public ArrayList m_uniqueConstraintVector = null;
		private IEnumerator m_uniqueConstraintEnumeration = null;
		private IModelStoreInteractionAdvisor m_advisor = null;
		private IUserInteractionConnection m_userInteractionConnection = null;

		/// <summary>
		/// Callback passed to the table. Each unique constraint reported is appended to the
		/// enclosing iterator's list.
		/// </summary>
		private class UniqueConstraintConsumer:IUniqueConstraintConsumer
		{
			private void  InitBlock(UniqueConstraintIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public UniqueConstraintIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private UniqueConstraintIterator enclosingInstance;
			
			public UniqueConstraintConsumer(UniqueConstraintIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			virtual public void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				Enclosing_Instance.m_uniqueConstraintVector.Add(uniqueConstraint);
			}
		}
		
		public UniqueConstraintIterator(ITable table, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_uniqueConstraintVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			UniqueConstraintIterator.UniqueConstraintConsumer aUniqueConstraintConsumer = new UniqueConstraintIterator.UniqueConstraintConsumer(this);
			// If enumeration fails, the exception is printed and the constraints gathered before
			// the failure are still iterated.
			try
			{
				table.enumerateUniqueConstraints(aUniqueConstraintConsumer);
			}
			catch (System.Exception e)
			{
                Console.Out.WriteLine(e.ToString());
			}
			m_uniqueConstraintEnumeration = m_uniqueConstraintVector.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_uniqueConstraintEnumeration.MoveNext();
		}
		
		public virtual IKeyConstraintInteraction next()
		{
            try
            {
                IUniqueConstraint uniqueConstraint = (IUniqueConstraint)m_uniqueConstraintEnumeration.Current;
                // Unique constraints go through the general key constraint adapter, so callers see
                // them only as IKeyConstraintInteraction.
                KeyConstraintInteractionTransitoryAdapter uniqueConstraintInteractionAdapter = new KeyConstraintInteractionTransitoryAdapter(uniqueConstraint, m_advisor, m_userInteractionConnection);
                return uniqueConstraintInteractionAdapter;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only this exception type becomes null; a failed cast or adapter error
                // propagates.
                return null;
            }
		}
	}
}
