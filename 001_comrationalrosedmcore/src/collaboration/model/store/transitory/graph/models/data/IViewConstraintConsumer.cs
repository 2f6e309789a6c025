/*
 * Callback receiving one IViewConstraint per call, so a producer can push constraints without
 * building a collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IViewConstraintConsumer
	{
		void consumeViewConstraint(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraint viewConstraint);
	}
}
