namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	/// <summary> Represents an Edge in Directed Graph. Uses Edge super class as a starting base.
	/// 
	/// A DirectedGraph as opposed to an UndirectedGraph holds meaningful directionality as part of the Edge definition.
	/// 
	/// Example: A/B represents A containing B. An UndirectedGraph may hold tomatoes and oranges and edge represents dislike. tomatoes/oranges = Dislike oranges/tomatoes = Dislike.
	/// A DirectedGraph may hold containment tomatoes/oranges != oranges/tomatoes
	/// </summary>
	internal class DirectedGraphEdge:GraphEdge, IDirectedGraphEdge
	{
		
		/// <summary>
		/// The directing vertex is passed to the base first and the directed vertex second, so
		/// swapping the arguments reverses the edge.
		/// </summary>
		internal DirectedGraphEdge(Graph owningGraph, GraphVertex directingGraphVertex, GraphVertex directedGraphVertex):base(owningGraph, directingGraphVertex, directedGraphVertex)
		{
		}

		
		/// <returns> boolean
		/// </returns>
		/// <param name="graphVertex">the vertex to test
		/// </param>
		public virtual bool isDirectingGraphVertex(IGraphVertex graphVertex)
		{
			// Compares by reference identity, so an equal but distinct vertex object returns
			// false.
			return graphVertex == owningGraphVertexPair.referenceGraphVertex;
		}
		
	}
}
