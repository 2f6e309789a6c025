/*
 * Wraps a StateGraphVertexHashMap keyed by stored procedure name and presents its vertices as
 * StoredProcedure objects. Each lookup, insert, removal and rekey goes straight to the underlying
 * map, and the returned vertex is cast to StoredProcedure. The map must therefore hold only
 * StoredProcedure vertices, or the casts throw InvalidCastException. Enumeration wraps the
 * caller's IStoredProcedureConsumer in a private adapter that casts each vertex before handing it
 * on.
 */
using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
    internal class StoredProcedureHashMap : IStoredProcedureHashMapEnumerable
	{
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal StoredProcedureHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		internal virtual StoredProcedure get_Renamed(System.String storedProcedureName)
		{
			return (StoredProcedure) stateGraphVertexHashMap.get_Renamed(storedProcedureName);
		}
		
		/// <summary>
		/// The map receives a factory rather than a built procedure, so StateGraphVertexHashMap.put
		/// decides whether and when a StoredProcedure is constructed.
		/// </summary>
		internal virtual StoredProcedure put(System.String storedProcedureName, IStateGraphVertexFactory storedProcedureFactory)
		{
			return (StoredProcedure) stateGraphVertexHashMap.put(storedProcedureName, storedProcedureFactory);
		}
		
		internal virtual StoredProcedure remove(System.String storedProcedureName)
		{
			return (StoredProcedure) stateGraphVertexHashMap.remove(storedProcedureName);
		}
		
		/// <summary>
		/// Moves the entry from the old key to the new one without touching the procedure object,
		/// so the procedure's own name has to be kept in step elsewhere.
		/// </summary>
		internal virtual void  changeKey(System.String originalStoredProcedureName, System.String newStoredProcedureName)
		{
			stateGraphVertexHashMap.changeKey(originalStoredProcedureName, newStoredProcedureName);
		}
		
		/// <summary>
		/// Delegates to containsExistentKey rather than a plain key test, so the answer follows the
		/// map's existent view, the one enumerateExistent walks.
		/// </summary>
		internal virtual bool containsKey(System.String storedProcedureName)
		{
			return stateGraphVertexHashMap.containsExistentKey(storedProcedureName);
		}
		
		public virtual void  enumerateExistent(IStoredProcedureConsumer storedProcedureConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, storedProcedureConsumer));
		}
		
		/// <summary>
		/// Uses the same adapter as enumerateExistent but over the map's unfiltered enumerate.
		/// StoredProcedurePackage.accept uses this form to reach procedures for visitors.
		/// </summary>
		public virtual void  enumerate(IStoredProcedureConsumer storedProcedureConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, storedProcedureConsumer));
		}
		
		/// <summary>
		/// Bridges IStateGraphVertexConsumer to IStoredProcedureConsumer by casting each vertex to
		/// StoredProcedure before forwarding it. The enclosing map is stored but is only exposed
		/// through Enclosing_Instance.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			internal StateGraphVertexConsumerAdapter(StoredProcedureHashMap enclosingInstance, IStoredProcedureConsumer storedProcedureConsumer)
			{
				InitBlock(enclosingInstance);
				this.storedProcedureConsumer = storedProcedureConsumer;
			}
			private void  InitBlock(StoredProcedureHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private StoredProcedureHashMap enclosingInstance;
			public StoredProcedureHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IStoredProcedureConsumer storedProcedureConsumer;
			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				storedProcedureConsumer.consumeStoredProcedure((StoredProcedure) stateGraphVertex);
			}
		}
	}
}
