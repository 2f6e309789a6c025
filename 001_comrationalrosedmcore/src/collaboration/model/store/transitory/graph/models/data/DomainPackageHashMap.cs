/*
 * Keeps a data model's domain packages keyed by name. Storage is delegated to a
 * StateGraphVertexHashMap, and whatever it returns is cast back to DomainPackage. Entries are
 * added through a vertex factory. Enumeration wraps the caller's package consumer in an adapter
 * that casts each vertex before passing it on.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	
	internal class DomainPackageHashMap : IDomainPackageHashMapEnumerable
	{
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal DomainPackageHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		internal virtual DomainPackage get_Renamed(string domainPackageName)
		{
			return (DomainPackage) stateGraphVertexHashMap.get_Renamed(domainPackageName);
		}
		
		internal virtual DomainPackage put(string domainPackageName, IStateGraphVertexFactory domainPackageFactory)
		{
			// The returned vertex is cast to DomainPackage, so a factory that yields any other
			// vertex type causes an InvalidCastException.
			return (DomainPackage) stateGraphVertexHashMap.put(domainPackageName, domainPackageFactory);
		}
		
		internal virtual DomainPackage remove(string domainPackageName)
		{
			return (DomainPackage) stateGraphVertexHashMap.remove(domainPackageName);
		}
		
		internal virtual void  changeKey(string originalDomainPackageName, string newDomainPackageName)
		{
			// Rekeys an entry in place after a package rename, so it stays reachable under the new
			// name.
			stateGraphVertexHashMap.changeKey(originalDomainPackageName, newDomainPackageName);
		}
		
		internal virtual bool containsKey(string domainPackageName)
		{
			// Checks containsExistentKey, so a name matches only when the underlying map counts
			// the entry as existent; contains below asks the plain contains for an instance.
			return stateGraphVertexHashMap.containsExistentKey(domainPackageName);
		}
		
		internal virtual bool contains(DomainPackage domainPackage)
		{
			return stateGraphVertexHashMap.contains(domainPackage);
		}
		
		internal virtual bool NotEmpty
		{
			get
			{
				return stateGraphVertexHashMap.NotEmpty;
			}
			
		}

		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			private void  InitBlock(DomainPackageHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private DomainPackageHashMap enclosingInstance;
			public DomainPackageHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			internal StateGraphVertexConsumerAdapter(DomainPackageHashMap enclosingInstance, IDomainPackageConsumer domainPackageConsumer)
			{
				InitBlock(enclosingInstance);
				this.domainPackageConsumer = domainPackageConsumer;
			}
			private IDomainPackageConsumer domainPackageConsumer;
			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				// Casts each vertex to DomainPackage so callers get typed packages without
				// touching the underlying map.
				domainPackageConsumer.consumeDomainPackage((DomainPackage) stateGraphVertex);
			}
		}
		public virtual void  enumerateExistent(IDomainPackageConsumer domainPackageConsumer)
		{
			// enumerateExistent and enumerate differ only in the underlying map call they forward
			// to; both wrap the consumer the same way.
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, domainPackageConsumer));
		}
		public virtual void  enumerate(IDomainPackageConsumer domainPackageConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, domainPackageConsumer));
		}
	}
}
