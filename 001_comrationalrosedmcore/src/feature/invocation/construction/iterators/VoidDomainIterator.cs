/*
 * Yields exactly one domain interaction, built from a single column. hasMore returns true on its
 * first call and false ever after, using the alreadyChecked flag. next wraps the column, advisor
 * and connection in a new void-domain adapter.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	using IDomainInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction;
	using IElementIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator;
	using IDomainIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDomainIterator;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using VoidDomainInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.VoidDomainInteractionTransitoryAdapter;
	
	public class VoidDomainIterator : IDomainIterator, IElementIterator
	{
		internal System.Collections.ArrayList m_domainVector = null;
		internal System.Collections.IEnumerator m_domainEnumeration = null;
		internal IModelStoreInteractionAdvisor m_advisor = null;
		internal IUserInteractionConnection m_userInteractionConnection = null;
		internal IColumn column = null;
		/// <summary>
		/// Set by the first hasMore; once true, the iterator reports itself exhausted for good.
		/// </summary>
		internal bool alreadyChecked = false;
		
		public VoidDomainIterator(IColumn column, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_domainVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			this.column = column;
		}
		
		public virtual bool hasMore()
		{
			if (alreadyChecked)
				return false;
			else
			{
				alreadyChecked = true;
				return true;
			}
		}
		
		public virtual IDomainInteraction next()
		{
			// Does not consult alreadyChecked, so each call returns a new adapter for the same
			// column whatever hasMore last said.
			VoidDomainInteractionTransitoryAdapter adapter = new VoidDomainInteractionTransitoryAdapter(column, m_advisor, m_userInteractionConnection);
			return adapter;
		}
	}
}
