/*
 * Walks a container collection by passing its containers to an IContainerConsumer.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IContainerHashMapEnumerable
	{
		void  enumerate(IContainerConsumer containerConsumer);
	}
}
