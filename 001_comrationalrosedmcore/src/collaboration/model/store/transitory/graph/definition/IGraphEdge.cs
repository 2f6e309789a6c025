/*
 * Edge contract: return the vertex opposite a caller, test whether two vertices are joined, hold a
 * value, and remove itself.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IGraphEdge
	{
		GraphVertex getJoinedVertex(IGraphVertex callingGraphVertex);
		bool joins(IGraphVertex graphVertex, IGraphVertex anotherGraphVertex);
		GraphEdgeValue GraphEdgeValue { get; set; }
		void remove();
	}
}
