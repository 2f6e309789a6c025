/*
 * Callback contract that receives one IJoin per consumeJoin call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IJoinConsumer
	{
		void consumeJoin(IJoin join);
	}
}
