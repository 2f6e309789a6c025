/*
 * Lets callers visit joins by passing an IJoinConsumer to enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IJoinHashMapEnumerable
	{
		void enumerate(IJoinConsumer joinConsumer);
	}
}
