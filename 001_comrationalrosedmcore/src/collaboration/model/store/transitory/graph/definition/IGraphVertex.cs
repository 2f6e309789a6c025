/*
 * Vertex contract: degree, adjacency enumeration and the edge value to another vertex. It keeps a
 * visited flag that can be set, cleared and tested, and holds Marker marks that are set, tested
 * and cleared one marker at a time.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public interface IGraphVertex:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor
	{
		int GraphVertexDegree { get; }
		Marker Mark { set; }
		void clearVisitationMemory();
		void enumerateAdjacentGraphVertexSet(IGraphVertexConsumer graphVertexConsumer);
		bool hasAlreadyVisited();
		bool hasNotAlreadyVisited();
		void setAsAlreadyVisited();
		void setAsNotAlreadyVisited();
		int getValueOnEdgeConnectedWith(IGraphVertex otherGraphVertex);

		void clearMark(Marker marker);
		bool isMarkSet(Marker marker);
	}
}
