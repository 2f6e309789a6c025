/*
 * Feeds each state graph vertex it holds to a consumer callback.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IStateGraphVertexHashMapEnumerable
	{
		void enumerate(IStateGraphVertexConsumer stateGraphVertex);
	}
}
