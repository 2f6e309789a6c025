/*
 * Typed wrapper around StateGraphVertexHashMap that stores joins by name and casts each stored
 * vertex to Join on lookup, put and remove. Joins are added through a vertex factory and can be
 * moved to a new key with changeKey. Enumeration wraps the caller's IJoinConsumer in an adapter
 * that casts each vertex before handing it on.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
	using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
	using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
	using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
	internal class JoinHashMap : IJoinHashMapEnumerable
	{
		private StateGraphVertexHashMap stateGraphVertexHashMap;

		internal JoinHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		internal virtual Join get_Renamed(string joinName)
		{
			return (Join) stateGraphVertexHashMap.get_Renamed(joinName);
		}
		/// <summary>
		/// Returns the underlying map's put result cast to Join; building the join is left to the
		/// factory.
		/// </summary>
		internal virtual Join put(string joinName, IStateGraphVertexFactory joinFactory)
		{
			return (Join) stateGraphVertexHashMap.put(joinName, joinFactory);
		}
		internal virtual Join remove(string joinName)
		{
			return (Join) stateGraphVertexHashMap.remove(joinName);
		}
		/// <summary>
		/// Moves the entry stored under the original name to the new name in the underlying map.
		/// </summary>
		internal virtual void changeKey(string originalJoinName, string newJoinName)
		{
			stateGraphVertexHashMap.changeKey(originalJoinName, newJoinName);
		}
		/// <summary>
		/// Uses containsExistentKey rather than a plain key test, in line with enumerateExistent.
		/// </summary>
		internal virtual bool containsKey(string joinName)
		{
			return stateGraphVertexHashMap.containsExistentKey(joinName);
		}

		/// <summary>
		/// enumerateExistent and enumerate forward to the underlying map's methods of the same
		/// name, each with a new adapter.
		/// </summary>
		public virtual void enumerateExistent(IJoinConsumer joinConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, joinConsumer));
		}
		public virtual void enumerate(IJoinConsumer joinConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, joinConsumer));
		}

		/// <summary>
		/// Casts each vertex to Join before passing it to the consumer; a vertex of another type
		/// throws InvalidCastException.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			private JoinHashMap enclosingInstance;
			private IJoinConsumer joinConsumer;
			private void InitBlock(JoinHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public JoinHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

			internal StateGraphVertexConsumerAdapter(JoinHashMap enclosingInstance, IJoinConsumer joinConsumer)
			{
				InitBlock(enclosingInstance);
				this.joinConsumer = joinConsumer;
			}
			public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				joinConsumer.consumeJoin((Join) stateGraphVertex);
			}
		}
	}
}
