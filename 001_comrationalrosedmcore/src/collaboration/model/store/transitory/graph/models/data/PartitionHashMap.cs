/*
 * Keeps the partitions of an owner in a StateGraphVertexHashMap, keyed by name, and exposes them
 * typed as Partition. Each access delegates to the inner map and casts the vertex it gets back.
 * Enumeration goes through an adapter that casts each vertex before handing it to an
 * IPartitionConsumer. enumerateExistent and enumerate differ only in which inner enumeration they
 * call. modified marks every existent vertex as modified.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class PartitionHashMap : IPartitionHashMapEnumerable
	{
		virtual internal bool NotEmpty
		{
			get
			{
				// Reports the inner map's own NotEmpty, so this uses that map's rule for which
				// entries count.
				return stateGraphVertexHashMap.NotEmpty;
			}
			
		}
		
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal PartitionHashMap()
		{
			stateGraphVertexHashMap = new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap();
		}
		
		internal virtual Partition get_Renamed(System.String partitionName)
		{
			return (Partition) stateGraphVertexHashMap.get_Renamed(partitionName);
		}
		
		/// <summary>
		/// The supplied factory builds the partition, not this class; the result is cast to
		/// Partition, so the factory must produce Partition vertices.
		/// </summary>
		internal virtual Partition put(System.String partitionName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory partitionFactory)
		{
			return (Partition) stateGraphVertexHashMap.put(partitionName, partitionFactory);
		}
		
		internal virtual Partition remove(System.String partitionName)
		{
			return (Partition) stateGraphVertexHashMap.remove(partitionName);
		}
		
		/// <summary>
		/// Asks containsExistentKey, so the answer follows the inner map's rule for existence
		/// rather than a plain key check, unlike get_Renamed and remove, which use the inner map's
		/// plain operations.
		/// </summary>
		internal virtual bool containsKey(System.String partitionName)
		{
			return stateGraphVertexHashMap.containsExistentKey(partitionName);
		}
		
		/// <summary>
		/// Re-keys the entry in the inner map from the original name to the new one.
		/// </summary>
		internal virtual void  changeKey(System.String originalPartitionName, System.String newPartitionName)
		{
			stateGraphVertexHashMap.changeKey(originalPartitionName, newPartitionName);
		}
		
		/// <summary>
		/// Reaches only existent partitions and calls modified on each one in turn.
		/// </summary>
		internal virtual void  modified()
		{
			stateGraphVertexHashMap.enumerateExistent(new AnonymousClassIStateGraphVertexConsumer(this));
		}
		
		public virtual void  enumerateExistent(IPartitionConsumer partitionConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, partitionConsumer));
		}
		
		public virtual void  enumerate(IPartitionConsumer partitionConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, partitionConsumer));
		}
		
		private class AnonymousClassIStateGraphVertexConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
		{
			public AnonymousClassIStateGraphVertexConsumer(PartitionHashMap enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(PartitionHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private PartitionHashMap enclosingInstance;
			public PartitionHashMap Enclosing_Instance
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
		/// <summary>
		/// Shared by both enumerations; the cast fails if the inner map holds a vertex that is not
		/// a Partition.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
		{
			public PartitionHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(PartitionHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private PartitionHashMap enclosingInstance;
			internal StateGraphVertexConsumerAdapter(PartitionHashMap enclosingInstance, IPartitionConsumer partitionConsumer)
			{
				InitBlock(enclosingInstance);
				this.partitionConsumer = partitionConsumer;
			}
			
			private IPartitionConsumer partitionConsumer;
			
			public virtual void  consumeStateGraphVertex(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex stateGraphVertex)
			{
				partitionConsumer.consumePartition((Partition) stateGraphVertex);
			}
		}
	}
}
