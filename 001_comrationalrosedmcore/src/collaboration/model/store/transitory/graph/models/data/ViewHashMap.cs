/*
 * Keeps views by name in a StateGraphVertexHashMap and casts results to View. put builds the entry
 * through a factory. containsKey only counts keys whose entry is existent, and NotEmpty comes from
 * the underlying map. modified marks every existent view as modified. Enumeration comes in two
 * forms, existent views only or all views, each through an adapter that hands each vertex to a
 * view consumer as a View.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class ViewHashMap:IViewHashMapEnumerable
	{
		internal virtual bool NotEmpty
		{
			get
			{
				return stateGraphVertexHashMap.NotEmpty;
			}
		}

		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal ViewHashMap()
		{
			stateGraphVertexHashMap = new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap();
		}
		
		internal virtual View get_Renamed(System.String viewName)
		{
			return (View) stateGraphVertexHashMap.get_Renamed(viewName);
		}
		
		/// <summary>
		/// Takes a factory rather than a built view and returns the underlying map's result cast to
		/// View.
		/// </summary>
		internal virtual View put(System.String viewName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory viewFactory)
		{
			return (View) stateGraphVertexHashMap.put(viewName, viewFactory);
		}
		
		internal virtual View remove(System.String viewName)
		{
			return (View) stateGraphVertexHashMap.remove(viewName);
		}
		
		/// <summary>
		/// Uses containsExistentKey, so a key whose view is no longer existent reports false.
		/// </summary>
		internal virtual bool containsKey(System.String viewName)
		{
			return stateGraphVertexHashMap.containsExistentKey(viewName);
		}
		
		internal virtual void  changeKey(System.String originalViewName, System.String newViewName)
		{
			stateGraphVertexHashMap.changeKey(originalViewName, newViewName);
		}
		
		/// <summary>
		/// Calls modified() on each existent view; views that are no longer existent are left
		/// untouched.
		/// </summary>
		internal virtual void  modified()
		{
			stateGraphVertexHashMap.enumerateExistent(new AnonymousClassIStateGraphVertexConsumer(this));
		}
		
		private class AnonymousClassIStateGraphVertexConsumer:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
		{
			public AnonymousClassIStateGraphVertexConsumer(ViewHashMap enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ViewHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ViewHashMap enclosingInstance;
			public ViewHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStateGraphVertex(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex stateGraphVertex)
			{
				stateGraphVertex.modified();
			}
		}
		
		public virtual void  enumerateExistent(IViewConsumer viewConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, viewConsumer));
		}
		
		public virtual void  enumerate(IViewConsumer viewConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, viewConsumer));
		}
		
		/// <summary>
		/// Bridges the vertex map's consumer to a view consumer; a stored vertex that is not a View
		/// makes the cast throw.
		/// </summary>
		private class StateGraphVertexConsumerAdapter:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
		{
			public ViewHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal StateGraphVertexConsumerAdapter(ViewHashMap enclosingInstance, IViewConsumer viewConsumer)
			{
				InitBlock(enclosingInstance);
				this.viewConsumer = viewConsumer;
			}
			
			private void  InitBlock(ViewHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ViewHashMap enclosingInstance;
			private IViewConsumer viewConsumer;
			public virtual void  consumeStateGraphVertex(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex stateGraphVertex)
			{
				viewConsumer.consumeView((View) stateGraphVertex);
			}
		}
	}
}
