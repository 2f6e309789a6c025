/*
 * Gathers the containers a tablespace reports into a list, then hands them out one at a time, each
 * wrapped in an interaction adapter. The constructor passes a nested consumer to the tablespace,
 * and that consumer appends each container to the shared list. The list's enumerator is taken only
 * after enumeration ends. Callers must call hasMore before each next, because hasMore moves the
 * enumerator and next only reads its current item.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	using IContainerIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IContainerIterator;
	using IContainerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IContainerInteraction;
	using IContainer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainer;
	using IContainerConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainerConsumer;
	using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
	using ContainerInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.ContainerInteractionTransitoryAdapter;
	
	/// <summary> This class is an Iterator of Container Interaction transitory adapter objects.
	/// 
	/// </summary>
	public class ContainerIterator:IContainerIterator
	{
		/// <summary>
		/// Holds the raw containers, filled only by the consumer during construction; adapters are
		/// made later, in next.
		/// </summary>
		internal System.Collections.ArrayList m_containerVector = null;
		
		internal System.Collections.IEnumerator m_containerEnumeration = null;
		
		internal IModelStoreInteractionAdvisor m_advisor = null;
		
		internal IUserInteractionConnection m_userInteractionConnection = null;
		
		/// <summary> Constructor for ContainerIterator
		/// Iterator is constructed with a vector of Container objects from
		/// a tablespace.
		/// 
		/// </summary>
		/// <param name="advisor">IModelStoreInteractionAdvisor - model store advisor object.
		/// </param>
		public ContainerIterator(ITableSpace tableSpace, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			
			// Ten is only the starting capacity; the list grows as containers are added.
			m_containerVector = new System.Collections.ArrayList(10);
			
			m_userInteractionConnection = userInteractionConnection;
			
			IContainerConsumer containerEnumerator = new AnonymousClassIContainerConsumer(this);
			
			// The enumerator is taken only after this call returns, because an ArrayList
			// enumerator becomes invalid once the list changes.
			tableSpace.enumerateContainers(containerEnumerator);
			
			m_containerEnumeration = m_containerVector.GetEnumerator();
		}
		
		
		/* returns true if there are more container elements to iterate through */

		public virtual bool hasMore()
		{
			// Each call moves one element forward, so two calls in a row skip a container.
			return m_containerEnumeration.MoveNext();
		}
		
		
		public virtual IContainerInteraction next()
		{
			try
			{
				IContainer container = (IContainer) m_containerEnumeration.Current;
				
				// A new adapter is built on each call, so two next calls on one element give two
				// wrappers over the same container.
				ContainerInteractionTransitoryAdapter containerInteraction = new ContainerInteractionTransitoryAdapter(container, m_advisor, m_userInteractionConnection);

				return containerInteraction;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}
		private class AnonymousClassIContainerConsumer : IContainerConsumer
		{
			private void  InitBlock(ContainerIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ContainerIterator enclosingInstance;
			public ContainerIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeContainer(IContainer container)
			{
				// Containers keep the order the tablespace reports them in, and duplicates are not
				// filtered.
				Enclosing_Instance.m_containerVector.Add(container);
			}
			
			
			public AnonymousClassIContainerConsumer(ContainerIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
		}
	}
}
