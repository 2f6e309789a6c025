/*
 * Callback receiving one IView per call, so views are pushed to a caller.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IViewConsumer
	{
		void consumeView(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view);
	}
}
