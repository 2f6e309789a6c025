/*
 * Callback contract that receives one IPartition per consumePartition call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IPartitionConsumer
	{
		void consumePartition(IPartition partition);
	}
}
