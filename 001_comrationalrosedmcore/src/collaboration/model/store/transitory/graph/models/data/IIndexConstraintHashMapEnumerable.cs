/*
 * Lets callers visit index constraints by passing an IIndexConstraintConsumer to enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IIndexConstraintHashMapEnumerable
	{
		void enumerate(IIndexConstraintConsumer indexConstraintConsumer);
	}
}
