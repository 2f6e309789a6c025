/*
 * Callback contract that receives one IIndexConstraint per consumeIndexConstraint call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IIndexConstraintConsumer
	{
		void consumeIndexConstraint(IIndexConstraint indexConstraint);
	}
}
