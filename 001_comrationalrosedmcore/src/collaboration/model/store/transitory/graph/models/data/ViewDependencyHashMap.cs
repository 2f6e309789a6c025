/*
 * Keeps view dependencies by name in a StateGraphVertexHashMap and casts what it returns to
 * AbstractViewDependency. put takes a factory rather than a ready dependency and returns the cast
 * result. containsKey counts only keys whose entry is existent, while get_Renamed, remove and
 * changeKey pass straight through. Enumeration comes in two forms, existent entries only or all
 * entries. Both go through an adapter that hands each vertex to a view dependency consumer.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class ViewDependencyHashMap:IViewDependencyHashMapEnumerable
	{
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal ViewDependencyHashMap()
		{
			stateGraphVertexHashMap = new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap();
		}
		
		internal virtual AbstractViewDependency get_Renamed(System.String dependencyName)
		{
			return (AbstractViewDependency) stateGraphVertexHashMap.get_Renamed(dependencyName);
		}
		
		internal virtual AbstractViewDependency put(System.String dependencyName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory relationshipFactory)
		{
			return (AbstractViewDependency) stateGraphVertexHashMap.put(dependencyName, relationshipFactory);
		}
		
		internal virtual AbstractViewDependency remove(System.String dependencyName)
		{
			return (AbstractViewDependency) stateGraphVertexHashMap.remove(dependencyName);
		}
		
		internal virtual void  changeKey(System.String orginalDependencyName, System.String newDependencyName)
		{
			stateGraphVertexHashMap.changeKey(orginalDependencyName, newDependencyName);
		}
		
		/// <summary>
		/// Uses containsExistentKey, so a key whose dependency is no longer existent reports false.
		/// </summary>
		internal virtual bool containsKey(System.String dependencyName)
		{
			return stateGraphVertexHashMap.containsExistentKey(dependencyName);
		}
		
		public virtual void  enumerateExistent(IViewDependencyConsumer dependencyConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this , dependencyConsumer));
		}
		
		public virtual void  enumerate(IViewDependencyConsumer dependencyConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this , dependencyConsumer));
		}
		
		/// <summary>
		/// Bridges the vertex map's consumer to a view dependency consumer; a stored vertex that is
		/// not an AbstractViewDependency makes the cast throw.
		/// </summary>
		private class StateGraphVertexConsumerAdapter:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
		{
			public ViewDependencyHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal StateGraphVertexConsumerAdapter(ViewDependencyHashMap enclosingInstance, IViewDependencyConsumer dependencyConsumer)
			{
				InitBlock(enclosingInstance);
				this.dependencyConsumer = dependencyConsumer;
			}
			
			private void  InitBlock(ViewDependencyHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ViewDependencyHashMap enclosingInstance;
			private IViewDependencyConsumer dependencyConsumer;
			public virtual void  consumeStateGraphVertex(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex stateGraphVertex)
			{
				dependencyConsumer.consumeViewDependency((AbstractViewDependency) stateGraphVertex);
			}
		}
	}
}
