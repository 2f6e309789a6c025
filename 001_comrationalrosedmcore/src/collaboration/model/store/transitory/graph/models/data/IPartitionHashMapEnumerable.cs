/*
 * Lets callers visit partitions by passing an IPartitionConsumer to enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IPartitionHashMapEnumerable
	{
		void enumerate(IPartitionConsumer partitionConsumer);
	}
}
