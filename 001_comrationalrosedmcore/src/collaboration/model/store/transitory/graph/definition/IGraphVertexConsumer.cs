/*
 * Callback invoked with each vertex that an enumeration visits.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public interface IGraphVertexConsumer
	{
		void consumeGraphVertex(IGraphVertex graphVertex);
	}
}
