/*
 * Adds direction to an edge by testing whether a vertex is its directing end.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IDirectedGraphEdge : IGraphEdge
	{
		bool isDirectingGraphVertex(IGraphVertex graphVertex);
	}
}
