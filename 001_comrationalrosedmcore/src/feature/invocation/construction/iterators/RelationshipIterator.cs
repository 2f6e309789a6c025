/*
 * Copies a table's relationships into a list at construction, using a callback consumer, and then
 * hands them out one at a time. Each one is wrapped in a transitory adapter that carries the
 * advisor and the user interaction connection. hasMore moves the cursor and next reads it, so the
 * two must alternate, starting with hasMore. The list is filled before the enumerator is taken, so
 * relationships added to the table later are not seen.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class RelationshipIterator : IRelationshipIterator, IElementIterator
	{
		/// <summary>
		/// Filled only by the nested consumer during construction. Changing it after the enumerator
		/// is taken makes the enumerator throw InvalidOperationException on its next move.
		/// </summary>
		public ArrayList m_relationshipVector = null;
		private IEnumerator m_relationshipEnumeration = null;
		private IModelStoreInteractionAdvisor m_advisor = null;
		private IUserInteractionConnection m_userInteractionConnection = null;

		/// <summary>
		/// Callback handed to the table. Each relationship the table reports is appended to the
		/// enclosing iterator's list, in the order reported.
		/// </summary>
		private class RelationshipConsumer:IRelationshipConsumer
		{
			private void  InitBlock(RelationshipIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public RelationshipIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private RelationshipIterator enclosingInstance;
			
			public RelationshipConsumer(RelationshipIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			virtual public void  consumeRelationship(IRelationship relationship)
			{
				Enclosing_Instance.m_relationshipVector.Add(relationship);
			}
		}
		
		public RelationshipIterator(ITable table, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_relationshipVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			RelationshipIterator.RelationshipConsumer aRelationshipConsumer = new RelationshipIterator.RelationshipConsumer(this);
			// If enumeration fails partway, the exception is printed to the console. Whatever was
			// collected before the failure is still iterated, so a failed table yields a short or
			// empty iterator rather than an error.
			try
			{
				table.enumerateRelationships(aRelationshipConsumer);
			}
			catch (System.Exception e)
			{
                Console.Out.WriteLine(e.ToString());
			}
			// Taken only after enumeration has finished, so the list no longer changes while it is
			// being iterated.
			m_relationshipEnumeration = m_relationshipVector.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_relationshipEnumeration.MoveNext();
		}
		
		public virtual IRelationshipInteraction next()
		{
            try
            {
                // Each call builds a new adapter, so two reads at the same position give separate
                // wrappers around the same relationship.
                IRelationship relationship = (IRelationship)m_relationshipEnumeration.Current;
                RelationshipInteractionTransitoryAdapter relationshipInteractionAdapter = new RelationshipInteractionTransitoryAdapter(relationship, m_advisor, m_userInteractionConnection);
                return relationshipInteractionAdapter;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only ArgumentOutOfRangeException becomes null; any other exception from the cast
                // or the adapter propagates.
                return null;
            }
		}
	}
}
