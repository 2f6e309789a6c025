/*
 * Holds relationships by name in a StateGraphVertexHashMap and gives typed access on top of it.
 * Lookup, insert, removal and rename go straight to the inner map, with results cast to
 * AbstractRelationship. Both enumerations wrap the caller's relationship consumer in a nested
 * adapter that casts each vertex as it is visited.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class RelationshipHashMap:IRelationshipHashMapEnumerable
	{
		/// <summary>
		/// Adapts a relationship consumer to the vertex consumer interface that the inner map
		/// enumerates with, and one is built per enumeration call.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			public RelationshipHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(RelationshipHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
            }
            private RelationshipHashMap enclosingInstance;
			private IRelationshipConsumer relationshipConsumer;
			
			internal StateGraphVertexConsumerAdapter(RelationshipHashMap enclosingInstance, IRelationshipConsumer relationshipConsumer)
			{
				InitBlock(enclosingInstance);
				this.relationshipConsumer = relationshipConsumer;
			}
			
			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				// A vertex that is not an AbstractRelationship makes this cast throw
				// InvalidCastException.
				relationshipConsumer.consumeRelationship((AbstractRelationship) stateGraphVertex);
			}
		}
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal RelationshipHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		internal virtual AbstractRelationship get_Renamed(string relationshipName)
		{
			return (AbstractRelationship)stateGraphVertexHashMap.get_Renamed(relationshipName);
		}
		
		internal virtual AbstractRelationship put(string relationshipName, IStateGraphVertexFactory relationshipFactory)
		{
			return (AbstractRelationship)stateGraphVertexHashMap.put(relationshipName, relationshipFactory);
		}
		
		internal virtual AbstractRelationship remove(string relationshipName)
		{
			return (AbstractRelationship)stateGraphVertexHashMap.remove(relationshipName);
		}
		
		internal virtual void  changeKey(string orginalRelationshipName, string newRelationshipName)
		{
			stateGraphVertexHashMap.changeKey(orginalRelationshipName, newRelationshipName);
		}
		
		/// <summary>
		/// Only the existent-key test is offered here, because this map has no counterpart to the
		/// all-states check of the reference constraint map.
		/// </summary>
		internal virtual bool containsKey(string relationshipName)
		{
			return stateGraphVertexHashMap.containsExistentKey(relationshipName);
		}
		
		/// <summary>
		/// Does the same wrapping as enumerate, but goes through the inner map's enumerateExistent.
		/// </summary>
		public virtual void  enumerateExistent(IRelationshipConsumer relationshipConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, relationshipConsumer));
		}
		
		public virtual void  enumerate(IRelationshipConsumer relationshipConsumer)
		{
            stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, relationshipConsumer));
        }
	}
}
