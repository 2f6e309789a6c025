/*
 * Stores Trigger vertices by name as a typed wrapper over a StateGraphVertexHashMap. Lookups,
 * inserts, removals and key changes delegate to the inner map and cast results to Trigger, so only
 * Trigger vertices may be stored there. containsKey checks only existent keys. Enumeration wraps
 * the caller's ITriggerConsumer in an adapter that casts each vertex before passing it on.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;

	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	
	internal class TriggerHashMap : ITriggerHashMapEnumerable {
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal TriggerHashMap() {
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}

		internal virtual Trigger get_Renamed(String triggerName) {
			return (Trigger) stateGraphVertexHashMap.get_Renamed(triggerName);
		}
		
		/// <summary>
		/// A factory is passed instead of a finished Trigger; whatever vertex the inner map returns
		/// is cast to Trigger.
		/// </summary>
		internal virtual Trigger put(String triggerName, IStateGraphVertexFactory triggerFactory) {
			return (Trigger) stateGraphVertexHashMap.put(triggerName, triggerFactory);
		}
		
		internal virtual Trigger remove(String triggerName) {
			return (Trigger) stateGraphVertexHashMap.remove(triggerName);
		}
		
		/// <summary>
		/// Only the key in the inner map changes; the Trigger vertex is not touched here.
		/// </summary>
		internal virtual void changeKey(String originalTriggerName, String newTriggerName) {
			stateGraphVertexHashMap.changeKey(originalTriggerName, newTriggerName);
		}
		
		internal virtual bool containsKey(String triggerName) {
			return stateGraphVertexHashMap.containsExistentKey(triggerName);
		}
		
		/**
		 * Uses Adapter Pattern convert our type specific TriggerConsumer interface
		 * to the type independent IStateGraphVertexConsumer.
		 */
		public virtual void enumerateExistent(ITriggerConsumer triggerConsumer) {
			stateGraphVertexHashMap.enumerateExistent(
				new StateGraphVertexConsumerAdapter(this, triggerConsumer));
		}
		public virtual void enumerate(ITriggerConsumer triggerConsumer) {
			stateGraphVertexHashMap.enumerate(
				new StateGraphVertexConsumerAdapter(this, triggerConsumer));
		}

		/// <summary>
		/// Bridges a type-specific ITriggerConsumer to the untyped vertex walk, one adapter per
		/// enumeration call.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer {
			private TriggerHashMap enclosingInstance;
			private ITriggerConsumer triggerConsumer;
			
			private void InitBlock(TriggerHashMap enclosingInstance) {
				this.enclosingInstance = enclosingInstance;
			}
			public TriggerHashMap Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			internal StateGraphVertexConsumerAdapter(TriggerHashMap enclosingInstance, ITriggerConsumer triggerConsumer) {
				InitBlock(enclosingInstance);
				this.triggerConsumer = triggerConsumer;
			}
			public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex) {
				// Throws InvalidCastException if the map holds a vertex that is not a Trigger.
				triggerConsumer.consumeTrigger((Trigger) stateGraphVertex);
			}
		}
		
	}
}
