/*
 * Callback invoked with each edge that an enumeration visits.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public interface IGraphEdgeConsumer
	{
		void consumeGraphEdge(IGraphEdge graphEdge);
	}
}
