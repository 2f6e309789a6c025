/*
 * Vertex in a directed graph with origin and focal flags. It enumerates adjacent vertices in full,
 * filtered by direction, or sorted by edge value, and gives integer edge values to and from
 * another vertex. It also walks its origin vertices, and every enumeration reports through a
 * consumer callback.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IDirectedGraphVertex:IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor
	{
		bool OriginVertex{get;}
		bool FocalVertex{get;}
		void enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertexConsumer directedGraphVertexConsumer);
		void enumerateAdjacentDirectedGraphVertexSet(sbyte direction, IDirectedGraphVertexConsumer directedGraphVertexConsumer);
        void enumerateAdjacentDirectedGraphVertexSetSortedByEdgeValue(sbyte direction, IDirectedGraphVertexConsumer directedGraphVertexConsumer);
        int getValueOnEdgeTo(IGraphVertex adjacentGraphVertex);
		int getValueOnEdgeFrom(IGraphVertex referenceGraphVertex);
		void enumerateOriginVertices(IDirectedGraphVertexConsumer directedGraphVertexConsumer);
	}
}
