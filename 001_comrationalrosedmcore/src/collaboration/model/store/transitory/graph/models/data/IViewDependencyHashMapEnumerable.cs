/*
 * enumerate pushes view dependencies into the given consumer instead of returning a map or list.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IViewDependencyHashMapEnumerable
	{
		void enumerate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer dependnecyConsumer);
	}
}
