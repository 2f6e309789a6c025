/*
 * Core graph contract: size and order counts, vertex and edge enumeration through consumers,
 * traversal driven by a vehicle, focus handling and builder acceptance. It also keeps visit and
 * mark bookkeeping, which is cleared through clearVisitationMemory and clearAllMarks.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{

	public interface IGraph:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, IGraphFocusProvider, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphFocus, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IAcceptGraphBuilder
	{
		int GraphSize { get; }
		int GraphOrder { get; }
		/// <summary>
		/// Hands out a Marker; clearAllMarks takes that same marker back to clear it across the
		/// graph.
		/// </summary>
		Marker NewMarker { get; }

		void enumerateGraphVertexSet(IGraphVertexConsumer graphVertexConsumer);
		void enumerateGraphEdgeSet(IGraphEdgeConsumer graphEdgeConsumer);
		void clearVisitationMemory();

		void clearAllMarks(Marker marker);

		void traverseGraph(IGraphVehicle vehicle);

		/// <param name="graphConfiguration">The new graph configuration.</param>
		void resetGraphConfiguration(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfiguration graphConfiguration);
	}
}
