/*
 * Callback that receives triggers, one ITrigger per consumeTrigger call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface ITriggerConsumer
	{
		void consumeTrigger(ITrigger trigger);
	}

}
