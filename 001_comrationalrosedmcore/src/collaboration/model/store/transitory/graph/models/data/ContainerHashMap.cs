using System;
using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{

	/// <summary> Description of the Class
	/// 
	/// </summary>
	internal class ContainerHashMap : IContainerHashMapEnumerable
	{
		/// <summary> Returns true if there is at least one StateGraphVertex in this StateGraphVertexHashMap with existing state.
		/// </summary>
		internal virtual bool NotEmpty
		{
			get
			{
				return this.stateGraphVertexHashMap.NotEmpty;
			}
			
		}
		//NotEmpty
		private StateGraphVertexHashMap stateGraphVertexHashMap;

		/// <summary>
		/// Wraps a StateGraphVertexHashMap and casts each vertex it returns to Container. This
		/// assumes the map only ever holds Containers, since any other vertex type would throw
		/// InvalidCastException.
		/// </summary>
		internal ContainerHashMap()
		{
			this.stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}

		/// <summary> Gets the specified Container in this container hash map.
		/// 
		/// </summary>
		/// <param name="containerName">  Description of the Parameter
		/// </param>
		/// <returns>                    The Container value
		/// </returns>
		internal virtual Container get_Renamed(System.String containerName)
		{
			return (Container) this.stateGraphVertexHashMap.get_Renamed(containerName);
		}

		/// <summary> Puts the specified Container into this container hash map.
		/// 
		/// </summary>
		/// <param name="containerName">     Description of the Parameter
		/// </param>
		/// <param name="containerFactory">  Description of the Parameter
		/// </param>
		/// <returns>                       Description of the Return Value
		/// </returns>
		internal virtual Container put(System.String containerName, IStateGraphVertexFactory containerFactory)
		{
			// Creating the vertex is left to containerFactory through the underlying map, and the
			// result is cast to Container.
			return (Container) this.stateGraphVertexHashMap.put(containerName, containerFactory);
		}

		/// <summary> Removes the Container from this container hash map.
		/// 
		/// </summary>
		/// <param name="containerName">  Description of the Parameter
		/// </param>
		/// <returns>                    Description of the Return Value
		/// </returns>
		internal virtual Container remove(System.String containerName)
		{
			return (Container) this.stateGraphVertexHashMap.remove(containerName);
		}

		/// <summary> Description of the Method
		/// 
		/// </summary>
		/// <param name="containerName">  Description of the Parameter
		/// </param>
		/// <returns>                    Description of the Return Value
		/// </returns>
		internal virtual bool containsKey(System.String containerName)
		{
			// Only keys whose vertex still has existing state count, so this can return false for
			// a name that get_Renamed still finds.
			return this.stateGraphVertexHashMap.containsExistentKey(containerName);
		}

		/// <summary> Description of the Method
		/// 
		/// </summary>
		internal virtual void  changeKey(System.String originalContainerName, System.String newContainerName)
		{
			this.stateGraphVertexHashMap.changeKey(originalContainerName, newContainerName);
		}

		/// <summary>
		/// Calls modified() on every container with existing state, and each of those in turn marks
		/// its owning table space.
		/// </summary>
		internal virtual void  modified()
		{
			this.stateGraphVertexHashMap.enumerateExistent(new AnonymousClassIStateGraphVertexConsumer(this));
		}

		/// <summary> Description of the Method
		/// 
		/// </summary>
		/// <param name="containerConsumer">  Description of the Parameter
		/// </param>
		public virtual void  enumerateExistent(IContainerConsumer containerConsumer)
		{
			// Visits only containers with existing state. enumerate below visits every entry held
			// in the map.
			this.stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, containerConsumer));
		}

		/// <summary> Description of the Method
		/// 
		/// </summary>
		/// <param name="containerConsumer">  Description of the Parameter
		/// </param>
		public virtual void  enumerate(IContainerConsumer containerConsumer)
		{
			this.stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, containerConsumer));
		}
		
		/// <summary>
		/// Used only by modified(). The enclosing instance is stored but never read.
		/// </summary>
		private class AnonymousClassIStateGraphVertexConsumer : IStateGraphVertexConsumer
		{
			public AnonymousClassIStateGraphVertexConsumer(ContainerHashMap enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ContainerHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ContainerHashMap enclosingInstance;
			public ContainerHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}

			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				stateGraphVertex.modified();
			}
			//consumeStateGraphVertex
		}
		/// <summary>
		/// Turns the vertex callback into a container callback so that callers never see raw
		/// vertices. The cast in consumeStateGraphVertex throws if a non-Container vertex is stored
		/// in the map.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			internal StateGraphVertexConsumerAdapter(ContainerHashMap enclosingInstance, IContainerConsumer containerConsumer)
			{
				InitBlock(enclosingInstance);
				this.containerConsumer = containerConsumer;
			}
			private void  InitBlock(ContainerHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ContainerHashMap enclosingInstance;
			public ContainerHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IContainerConsumer containerConsumer;
			
			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				this.containerConsumer.consumeContainer((Container)stateGraphVertex);
			}
			//consumeStateGraphVertex
		}
	}
}
