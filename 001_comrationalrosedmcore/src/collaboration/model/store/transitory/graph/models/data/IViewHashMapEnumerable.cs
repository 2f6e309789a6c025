/*
 * enumerate pushes views into the given IViewConsumer rather than returning a collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IViewHashMapEnumerable
	{
		void enumerate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConsumer viewConsumer);
	}
}
