/*
 * Callback contract that receives one IReferenceConstraint per consumeReferenceConstraint call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IReferenceConstraintConsumer
	{
		void consumeReferenceConstraint(IReferenceConstraint referenceConstraint);
	}
}
