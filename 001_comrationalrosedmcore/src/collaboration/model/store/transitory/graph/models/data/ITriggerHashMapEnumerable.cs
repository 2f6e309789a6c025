/*
 * Delivers triggers through an ITriggerConsumer callback, not a returned collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface ITriggerHashMapEnumerable
	{
		void enumerate(ITriggerConsumer triggerConsumer);
	}

}
