/*
 * Wraps StateGraphVertexHashMap to hold Domain vertices by name and casts each result back to
 * Domain. For enumeration it adapts domain consumers into vertex consumers. Insertions take a
 * vertex factory rather than a built domain, and key checks use the map's existent-key test.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class DomainHashMap:IDomainHashMapEnumerable
	{
		/// <summary>
		/// Lets a domain consumer receive vertices; each vertex is cast to Domain, so a vertex of
		/// any other type in the map throws InvalidCastException.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
		{
			public DomainHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			internal StateGraphVertexConsumerAdapter(DomainHashMap enclosingInstance, IDomainConsumer domainConsumer)
			{
				InitBlock(enclosingInstance);
				this.domainConsumer = domainConsumer;
			}
			
			private void  InitBlock(DomainHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			private IDomainConsumer domainConsumer;

            public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
            {
				domainConsumer.consumeDomain((Domain) stateGraphVertex);
			}
			
			private DomainHashMap enclosingInstance;
		}
		
        internal virtual bool NotEmpty
		{
			get
			{
				return stateGraphVertexHashMap.NotEmpty;
			}
			
		}
		
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		internal DomainHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		/// <summary>
		/// Casts the stored vertex to Domain; get, put and remove all pass their results through
		/// the same cast.
		/// </summary>
		internal virtual Domain get_Renamed(System.String domainName)
		{
			return(Domain) stateGraphVertexHashMap.get_Renamed(domainName);
		}
		
		internal virtual Domain put(System.String domainName, IStateGraphVertexFactory domainFactory)
		{
			return(Domain) stateGraphVertexHashMap.put(domainName, domainFactory);
		}
		
		internal virtual Domain remove(System.String domainName)
		{
			return(Domain) stateGraphVertexHashMap.remove(domainName);
		}
		
		internal virtual void  changeKey(System.String originalDomainName, System.String newDomainName)
		{
			stateGraphVertexHashMap.changeKey(originalDomainName, newDomainName);
		}
		
		/// <summary>
		/// Uses containsExistentKey rather than a plain key test, in line with enumerateExistent.
		/// </summary>
		internal virtual bool containsKey(System.String domainName)
		{
			return stateGraphVertexHashMap.containsExistentKey(domainName);
		}
		
		internal virtual bool contains(Domain domain)
		{
			return stateGraphVertexHashMap.contains(domain);
		}
		
		/// <summary>
		/// Both enumeration methods wrap the consumer in a new adapter on each call and differ only
		/// in which walk of the underlying map they use.
		/// </summary>
		public virtual void  enumerateExistent(IDomainConsumer domainConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, domainConsumer));
		}
		
		public virtual void  enumerate(IDomainConsumer domainConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, domainConsumer));
		}
	}
}
