/*
 * Callback invoked with each concrete StateGraphVertex that an enumeration yields.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IStateGraphVertexConsumer
	{
		void consumeStateGraphVertex(StateGraphVertex stateGraphVertex);
	}
}
