/*
 * Stores value constraints in a StateGraphVertexHashMap keyed by constraint name, and casts each
 * vertex read from it back to ValueConstraint. Every member delegates to that map. The two
 * enumerate methods wrap the caller's IValueConstraintConsumer in StateGraphVertexConsumerAdapter,
 * so the map's vertex callbacks arrive as value constraints.
 */
using IEnumerator = System.Collections.IEnumerator;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class ValueConstraintHashMap : IValueConstraintHashMapEnumerable
	{
		/// <summary>
		/// Entries are expected to be ValueConstraint instances; each read casts, and a vertex of
		/// any other type throws InvalidCastException.
		/// </summary>
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal ValueConstraintHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		virtual internal ValueConstraint get_Renamed(System.String valueConstraintName)
		{
			return (ValueConstraint) stateGraphVertexHashMap.get_Renamed(valueConstraintName);
		}
		
		/// <summary>
		/// The factory goes straight to the underlying map, and the returned vertex is cast without
		/// further checks.
		/// </summary>
		virtual internal ValueConstraint put(System.String valueConstraintName, IStateGraphVertexFactory valueConstraintFactory)
		{
			return (ValueConstraint) stateGraphVertexHashMap.put(valueConstraintName, valueConstraintFactory);
		}
		
		virtual internal ValueConstraint  remove(System.String valueConstraintName)
		{
			return (ValueConstraint) stateGraphVertexHashMap.remove(valueConstraintName);
		}
		
		/// <summary>
		/// Checks only existent keys through containsExistentKey. containsKeyWithAllStates uses the
		/// map's plain containsKey instead, so choose the one that matches the states the caller
		/// means.
		/// </summary>
		virtual internal bool containsKey(System.String valueConstraintName)
		{
			return stateGraphVertexHashMap.containsExistentKey(valueConstraintName);
		}
		
		virtual internal bool containsKeyWithAllStates(System.String valueConstraintName)
		{
			return stateGraphVertexHashMap.containsKey(valueConstraintName);
		}
		
		/// <summary>
		/// The rename happens inside the underlying map; this class holds no copy of the name that
		/// would also need updating.
		/// </summary>
		virtual internal void  changeKey(System.String orginalValueConstraintName, System.String newValueConstraintName)
		{
			stateGraphVertexHashMap.changeKey(orginalValueConstraintName, newValueConstraintName);
		}
		
		/// <summary>
		/// Visits only entries the map treats as existent, while enumerate uses the map's
		/// unfiltered enumerate.
		/// </summary>
		public  virtual void  enumerateExistent(IValueConstraintConsumer valueConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, valueConstraintConsumer));
		}
		
		public  virtual void  enumerate(IValueConstraintConsumer valueConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, valueConstraintConsumer));
		}
		/// <summary>
		/// Casts each vertex to ValueConstraint before passing it on. A new adapter is created for
		/// each enumeration and bound to a single consumer.
		/// </summary>
		private class StateGraphVertexConsumerAdapter:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
		{
			public ValueConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(ValueConstraintHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ValueConstraintHashMap enclosingInstance;
			
			internal StateGraphVertexConsumerAdapter(ValueConstraintHashMap enclosingInstance, IValueConstraintConsumer valueConstraintConsumer)
			{
				InitBlock(enclosingInstance);
				this.valueConstraintConsumer = valueConstraintConsumer;
			}
			private IValueConstraintConsumer valueConstraintConsumer;
			public  virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				valueConstraintConsumer.consumeValueConstraint((ValueConstraint) stateGraphVertex);
			}
		}
	}
}
