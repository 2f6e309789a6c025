/*
 * Callback receiving one IViewDependency per call; IView uses this one consumer type for both
 * implicit and explicit dependency enumeration.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IViewDependencyConsumer
	{
		void consumeViewDependency(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency dependency);
	}
}
