/*
 * Each vertex keeps the set of edges that touch it, and each edge object is shared by both of its
 * endpoint vertices after the owning graph creates it. Construction adds the vertex to the graph's
 * vertex set and can then join it to a list of existing vertices. Edge lookup, edge values and
 * adjacency all walk that incident edge set with small consumer objects that hold this vertex and
 * the partner vertex. A visited flag and a marker set carry traversal state that stays set until
 * clearVisitationMemory, setAsNotAlreadyVisited or clearMark resets it.
 */
using MutableInteger = com.rational.rose.dm.util.MutableInteger;
using Graph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.Graph;
using GraphEdge = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.GraphEdge;
using IGraphEdge = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphEdge;
using GraphEdgeSet = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.GraphEdgeSet;
using IGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex;
using IGraphVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor;
using IGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public abstract class GraphVertex:IGraphVertex
	{
		virtual protected internal Graph OwningGraph
		{
			get
			{
				return owningGraph;
			}
		}
		/// <summary>
		/// Counts incident edges in either direction, so a vertex joined to one neighbour by two
		/// edges has degree 2.
		/// </summary>
		virtual public int GraphVertexDegree
		{
			get
			{
				return incidentGraphEdgeSet.size();
			}
		}
		/// <summary>
		/// Write-only; the mark is stored in the marker set, checked with isMarkSet and removed
		/// with clearMark.
		/// </summary>
		virtual public Marker Mark
		{
			set
			{
				markerSet.Mark = value;
			}
			
		}
		virtual protected internal bool AlreadyVisited
		{
			set
			{
				alreadyVisited = value;
				return ;
			}
		}
		internal Graph owningGraph;
		/// <summary>
		/// Holds every edge touching this vertex, whichever end it was created from; addGraphEdge
		/// grows it and removeGraphEdge shrinks it.
		/// </summary>
		internal GraphEdgeSet incidentGraphEdgeSet;
		/// <summary>
		/// Starts false from InitBlock and becomes true after acceptVisitor or setAsAlreadyVisited,
		/// until it is cleared again.
		/// </summary>
		internal bool alreadyVisited;
		
		private MarkerSet markerSet;
		
		private void  InitBlock()
		{
			alreadyVisited = false;
			markerSet = new MarkerSet();
		}
		
		internal GraphVertex(Graph owningGraph)
		{
			InitBlock();
			this.owningGraph = owningGraph;
			
			// The vertex joins the graph's vertex set before its own edge set exists.
			owningGraph.graphVertexSet.addElement(this);
			
			// The edge set must exist before any edge is added, and the two-argument constructor
			// depends on this.
			incidentGraphEdgeSet = createInitialIncidentGraphEdgeSet();
		}
		
		/// <summary>
		/// Runs the single-argument constructor first, so the vertex is registered and has an edge
		/// set before edges are wired. For example, passing vertices A and B creates an edge from A
		/// to this vertex and an edge from B to this vertex.
		/// </summary>
		internal GraphVertex(Graph owningGraph, GraphVertex[] referenceGraphVertices):this(owningGraph)
		{
			addGraphEdgesFrom(referenceGraphVertices);
		}
		
		/// <summary> Add a graph edge from the reference graph
		/// vertex into the receiving graph vertex.
		/// </summary>
		protected internal virtual void  addGraphEdgeFrom(GraphVertex referenceGraphVertex)
		{
			// The graph builds the edge with the reference vertex as the first argument and this
			// vertex as the second.
			GraphEdge graphEdge = owningGraph.createGraphEdge(referenceGraphVertex, this);
			addGraphEdge(graphEdge);
			// Both endpoints store the same edge object, so the degree of each endpoint goes up by
			// one.
			referenceGraphVertex.addGraphEdge(graphEdge);
		}
		
		protected internal virtual void  addGraphEdgesFrom(GraphVertex[] referenceGraphVertices)
		{
			for (int index = 0; index < referenceGraphVertices.Length; index++)
				addGraphEdgeFrom(referenceGraphVertices[index]);
		}
		
		/// <summary> Remove the graph edge to the receiving graph vertex from the
		/// adjacent graph vertex.
		/// </summary>
		protected internal virtual void  removeGraphEdgeTo(GraphVertex adjacentGraphVertex)
		{
			// Removes every incident edge for which joins(this, adjacent) holds. Only that
			// argument order is tested, unlike the value methods below, which test both orders.
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer(adjacentGraphVertex, this));
		}
		
		private class AnonymousClassIGraphEdgeConsumer:IGraphEdgeConsumer
		{
			private GraphVertex adjacentGraphVertex;
			private GraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer(GraphVertex adjacentGraphVertex, GraphVertex enclosingInstance)
			{
				InitBlock(adjacentGraphVertex, enclosingInstance);
			}
			private void  InitBlock(GraphVertex adjacentGraphVertex, GraphVertex enclosingInstance)
			{
				this.adjacentGraphVertex = adjacentGraphVertex;
				this.enclosingInstance = enclosingInstance;
			}
			public GraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(Enclosing_Instance, adjacentGraphVertex))
					graphEdge.remove();
			}
		}
		
		internal virtual void  removeGraphEdge(GraphEdge graphEdge)
		{
			incidentGraphEdgeSet.removeElement(graphEdge);
		}
		
		/// <summary> Set an 'edge value' on the edge connected with the given 'otherGraphVertex'
		/// to the given 'edgeValue'.
		/// </summary>
		protected internal virtual void  setValueOnEdgeConnectedWith(IGraphVertex otherGraphVertex, int edgeValue)
		{
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer1(otherGraphVertex, edgeValue, this));
		}
		
		private class AnonymousClassIGraphEdgeConsumer1:IGraphEdgeConsumer
		{
			private IGraphVertex otherGraphVertex;
			private int edgeValue;
			private GraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer1(IGraphVertex otherGraphVertex, int edgeValue, GraphVertex enclosingInstance)
			{
				InitBlock(otherGraphVertex, edgeValue, enclosingInstance);
			}
			private void  InitBlock(IGraphVertex otherGraphVertex, int edgeValue, GraphVertex enclosingInstance)
			{
				this.otherGraphVertex = otherGraphVertex;
				this.edgeValue = edgeValue;
				this.enclosingInstance = enclosingInstance;
			}
			public GraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				// Tests both argument orders, so an edge matches whichever endpoint it was created
				// from. Every matching edge receives a new GraphEdgeValue.
				if (graphEdge.joins(otherGraphVertex, Enclosing_Instance) || graphEdge.joins(Enclosing_Instance, otherGraphVertex))
					graphEdge.GraphEdgeValue = new GraphEdgeValue(edgeValue);
			}
		}
		
		/// <summary> Return the 'edge value' on the edge connected with the given 'otherGraphVertex'.
		/// </summary>
		public virtual int getValueOnEdgeConnectedWith(IGraphVertex otherGraphVertex)
		{
			// Starts at 0, so the method returns 0 when no edge joins the two vertices. If several
			// edges match, the value of the last one enumerated is kept.
			MutableInteger edgeValue = new MutableInteger(0);
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer2(otherGraphVertex, edgeValue, this));
			return edgeValue.Value;
		}
		
		private class AnonymousClassIGraphEdgeConsumer2:IGraphEdgeConsumer
		{
			private IGraphVertex otherGraphVertex;
			private MutableInteger edgeValue;
			private GraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer2(IGraphVertex otherGraphVertex, MutableInteger edgeValue, GraphVertex enclosingInstance)
			{
				InitBlock(otherGraphVertex, edgeValue, enclosingInstance);
			}
			private void  InitBlock(IGraphVertex otherGraphVertex, MutableInteger edgeValue, GraphVertex enclosingInstance)
			{
				this.otherGraphVertex = otherGraphVertex;
				this.edgeValue = edgeValue;
				this.enclosingInstance = enclosingInstance;
			}
			public GraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(otherGraphVertex, Enclosing_Instance) || graphEdge.joins(Enclosing_Instance, otherGraphVertex))
					edgeValue.set_Renamed(graphEdge.GraphEdgeValue.EdgeValue);
			}
		}
		
		private void  addGraphEdge(GraphEdge graphEdge)
		{
			incidentGraphEdgeSet.addElement(graphEdge);
		}
		
		private GraphEdgeSet createInitialIncidentGraphEdgeSet()
		{
			return new GraphEdgeSet();
		}
		
		/// <summary>
		/// Passes the consumer the far end of each incident edge, once per edge, so a neighbour
		/// reached by two edges is passed twice.
		/// </summary>
		public virtual void  enumerateAdjacentGraphVertexSet(IGraphVertexConsumer graphVertexConsumer)
		{
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer3(graphVertexConsumer, this));
		}
		
		private class AnonymousClassIGraphEdgeConsumer3:IGraphEdgeConsumer
		{
			private IGraphVertexConsumer graphVertexConsumer;
			private GraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer3(IGraphVertexConsumer graphVertexConsumer, GraphVertex enclosingInstance)
			{
				InitBlock(graphVertexConsumer, enclosingInstance);
			}
			private void  InitBlock(IGraphVertexConsumer graphVertexConsumer, GraphVertex enclosingInstance)
			{
				this.graphVertexConsumer = graphVertexConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public GraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				// The edge is asked for the vertex joined to this one, which is the other
				// endpoint.
				graphVertexConsumer.consumeGraphVertex(graphEdge.getJoinedVertex(Enclosing_Instance));
			}
		}
		
		public virtual void  clearVisitationMemory()
		{
			alreadyVisited = false;
		}
		
		public virtual void  clearMark(Marker marker)
		{
			markerSet.clearMark(marker);
		}
		
		public virtual bool isMarkSet(Marker marker)
		{
			return markerSet.isMarkSet(marker);
		}
		
		/// <summary>
		/// Returns true only on the first call after the flag is cleared. The first call returns
		/// true and sets the flag, and later calls return false until clearVisitationMemory or
		/// setAsNotAlreadyVisited resets it.
		/// </summary>
		protected internal virtual bool acceptVisitor()
		{
			bool visitorWasAccepted = !alreadyVisited;
			alreadyVisited = true;
			return visitorWasAccepted;
		}
		
		public virtual void  setAsAlreadyVisited()
		{
			AlreadyVisited = true;
			return ;
		}
		
		public virtual void  setAsNotAlreadyVisited()
		{
			AlreadyVisited = false;
			return ;
		}
		
		public virtual bool hasAlreadyVisited()
		{
			return alreadyVisited;
		}
		
		public virtual bool hasNotAlreadyVisited()
		{
			return !hasAlreadyVisited();
		}
		
		/// <summary>
		/// Hands this vertex to the visitor without reading or setting the visited flag;
		/// acceptVisitor is the separate call that does that.
		/// </summary>
		public virtual void  accept(IGraphVisitor graphVisitor)
		{
			graphVisitor.visit(this);
		}
	}
}
