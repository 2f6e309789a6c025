/*
 * Holds stored procedure packages in a StateGraphVertexHashMap keyed by package name and exposes
 * them as StoredProcedurePackage. Lookups, factory-based inserts, removal and rekeying pass
 * straight through with a cast, so only StoredProcedurePackage vertices may be stored. Two
 * consumer classes adapt the map's vertex enumeration. One forwards each vertex to an
 * IStoredProcedurePackageConsumer, and the other calls modified on each existent package.
 */
using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class StoredProcedurePackageHashMap : IStoredProcedurePackageHashMapEnumerable
	{
		/// <summary>
		/// Reports the underlying map's NotEmpty, so emptiness is judged by
		/// StateGraphVertexHashMap.
		/// </summary>
		virtual internal bool NotEmpty
		{
			get
			{
				return stateGraphVertexHashMap.NotEmpty;
			}
			
		}
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal StoredProcedurePackageHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		internal virtual StoredProcedurePackage get_Renamed(System.String storedProcedurePackageName)
		{
			return (StoredProcedurePackage) stateGraphVertexHashMap.get_Renamed(storedProcedurePackageName);
		}
		
		/// <summary>
		/// The factory is handed to the map, which decides whether and when to construct the
		/// package.
		/// </summary>
		internal virtual StoredProcedurePackage put(System.String storedProcedurePackageName, IStateGraphVertexFactory storedProcedurePackageFactory)
		{
			return (StoredProcedurePackage) stateGraphVertexHashMap.put(storedProcedurePackageName, storedProcedurePackageFactory);
		}
		
		internal virtual StoredProcedurePackage remove(System.String storedProcedurePackageName)
		{
			return (StoredProcedurePackage) stateGraphVertexHashMap.remove(storedProcedurePackageName);
		}
		
		/// <summary>
		/// Rekeys the entry only; the package object's own name is not touched here.
		/// </summary>
		internal virtual void  changeKey(System.String originalStoredProcedurePackageName, System.String newStoredProcedurePackageName)
		{
			stateGraphVertexHashMap.changeKey(originalStoredProcedurePackageName, newStoredProcedurePackageName);
		}
		
		/// <summary>
		/// Uses containsExistentKey, so the answer matches the view that enumerateExistent walks
		/// rather than the one behind enumerate.
		/// </summary>
		internal virtual bool containsKey(System.String storedProcedurePackageName)
		{
			return stateGraphVertexHashMap.containsExistentKey(storedProcedurePackageName);
		}
		
		/// <summary>
		/// Marks each existent package as modified by calling StateGraphVertex.modified on it.
		/// Entries outside the existent view are not touched.
		/// </summary>
		internal virtual void  modified()
		{
			stateGraphVertexHashMap.enumerateExistent(new AnonymousClassIStateGraphVertexConsumer(this));
		}
		
		public virtual void  enumerateExistent(IStoredProcedurePackageConsumer storedProcedurePackageConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, storedProcedurePackageConsumer));
		}
		
		/// <summary>
		/// Works like enumerateExistent but over the map's unfiltered enumerate view.
		/// </summary>
		public virtual void  enumerate(IStoredProcedurePackageConsumer storedProcedurePackageConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, storedProcedurePackageConsumer));
		}

        /// <summary>
        /// This consumer is used only by modified. It never reads the enclosing map and calls
        /// modified on each vertex directly.
        /// </summary>
        class AnonymousClassIStateGraphVertexConsumer : IStateGraphVertexConsumer
		{
			public AnonymousClassIStateGraphVertexConsumer(StoredProcedurePackageHashMap enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(StoredProcedurePackageHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private StoredProcedurePackageHashMap enclosingInstance;
			public StoredProcedurePackageHashMap Enclosing_Instance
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
		}

        /// <summary>
        /// Casts each vertex to StoredProcedurePackage before forwarding it, so a vertex of any
        /// other type throws InvalidCastException here.
        /// </summary>
        private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			internal StateGraphVertexConsumerAdapter(StoredProcedurePackageHashMap enclosingInstance, IStoredProcedurePackageConsumer storedProcedurePackageConsumer)
			{
				InitBlock(enclosingInstance);
				this.storedProcedurePackageConsumer = storedProcedurePackageConsumer;
			}
			private void  InitBlock(StoredProcedurePackageHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private StoredProcedurePackageHashMap enclosingInstance;
			public StoredProcedurePackageHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IStoredProcedurePackageConsumer storedProcedurePackageConsumer;

            public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
            {
                storedProcedurePackageConsumer.consumeStoredProcedurePackage((StoredProcedurePackage)stateGraphVertex);
            }
        }
	}
}
