/*
 * Callback invoked with each directed vertex that an enumeration visits.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public interface IDirectedGraphVertexConsumer
	{
		void consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex);
	}
}
