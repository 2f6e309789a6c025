/*
 * Keeps reference constraints by name in a StateGraphVertexHashMap and gives typed access to it.
 * Each lookup, insert, removal and rename goes straight to the inner map, and its vertex result is
 * cast to ReferenceConstraint. Both enumerations wrap the caller's consumer in an adapter that
 * casts each visited vertex before handing it on.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class ReferenceConstraintHashMap:IReferenceConstraintHashMapEnumerable
	{
		/// <summary>
		/// Bridges the vertex consumer interface to a reference-constraint consumer, and a fresh
		/// adapter is built for each enumeration call.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			public ReferenceConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(ReferenceConstraintHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ReferenceConstraintHashMap enclosingInstance;
			private IReferenceConstraintConsumer referenceConstraintConsumer;
			
			internal StateGraphVertexConsumerAdapter(ReferenceConstraintHashMap enclosingInstance, IReferenceConstraintConsumer referenceConstraintConsumer)
			{
				InitBlock(enclosingInstance);
				this.referenceConstraintConsumer = referenceConstraintConsumer;
			}
			
			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				// The cast throws InvalidCastException if the inner map holds a vertex that is not
				// a ReferenceConstraint.
				referenceConstraintConsumer.consumeReferenceConstraint((ReferenceConstraint) stateGraphVertex);
			}
		}
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal ReferenceConstraintHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		internal virtual ReferenceConstraint get_Renamed(string referenceConstraintName)
		{
			return (ReferenceConstraint)stateGraphVertexHashMap.get_Renamed(referenceConstraintName);
		}
		
		/// <summary>
		/// The factory is handed to the inner map rather than called here.
		/// </summary>
		internal virtual ReferenceConstraint put(string referenceConstraintName, IStateGraphVertexFactory referenceConstraintFactory)
		{
			return (ReferenceConstraint)stateGraphVertexHashMap.put(referenceConstraintName, referenceConstraintFactory);
		}
		
		internal virtual ReferenceConstraint remove(string referenceConstraintName)
		{
			return (ReferenceConstraint)stateGraphVertexHashMap.remove(referenceConstraintName);
		}
		
		/// <summary>
		/// Tests with the inner map's containsExistentKey, while containsKeyWithAllStates below
		/// uses its containsKey instead.
		/// </summary>
		internal virtual bool containsKey(string referenceConstraintName)
		{
			return stateGraphVertexHashMap.containsExistentKey(referenceConstraintName);
		}
		
		internal virtual bool containsKeyWithAllStates(string referenceConstraintName)
		{
			return stateGraphVertexHashMap.containsKey(referenceConstraintName);
		}
		
		internal virtual void  changeKey(string orginalReferenceConstraintName, string newReferenceConstraintName)
		{
			stateGraphVertexHashMap.changeKey(orginalReferenceConstraintName, newReferenceConstraintName);
		}
		
		/// <summary>
		/// Differs from enumerate only in calling the inner map's enumerateExistent.
		/// </summary>
		public virtual void  enumerateExistent(IReferenceConstraintConsumer referenceConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, referenceConstraintConsumer));
		}
		
		public virtual void  enumerate(IReferenceConstraintConsumer referenceConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, referenceConstraintConsumer));
		}
	}
}
