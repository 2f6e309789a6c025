/*
 * Lets callers visit reference constraints by passing an IReferenceConstraintConsumer to
 * enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IReferenceConstraintHashMapEnumerable
	{
		void enumerate(IReferenceConstraintConsumer referenceConstraintConsumer);
	}
}
