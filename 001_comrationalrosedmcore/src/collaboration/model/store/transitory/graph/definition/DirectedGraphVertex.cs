/*
 * Represents one vertex of a directed graph whose edges live in an incident edge set inherited
 * from the base vertex. Each edge is stored in the sets of both its endpoints, and its direction
 * is found by asking the edge whether this vertex directs it. Every query walks that set through
 * callback consumers: small nested classes capture a result holder or a downstream consumer plus
 * the enclosing vertex, filter edges as outgoing or incoming, and forward the vertex at the other
 * end. Degrees, origin and focal checks, edge lookups and edge values are all recomputed by such
 * scans on every call, never cached. Sorted enumeration first gathers the matching edges into a
 * vector kept in ascending edge-value order by insertion.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.collections;
using MutableBoolean = com.rational.rose.dm.util.MutableBoolean;
using MutableInteger = com.rational.rose.dm.util.MutableInteger;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	/// <summary>
	/// Directed vertex whose edges are shared with the vertex at the other end, so both endpoints
	/// enumerate the same edge object and read the same edge value.
	/// </summary>
	public abstract class DirectedGraphVertex:GraphVertex, IDirectedGraphVertex, IGraphVertex, IGraphVisitorAcceptor
	{
        /// <summary>
        /// Counts incoming edges, not distinct neighbours: two parallel edges from the same vertex
        /// add two. Each read costs a full pass over the incident edge set.
        /// </summary>
        virtual public int DirectedGraphVertexInDegree
        {
            get
            {
                MutableInteger inDegreeMutableInteger = new MutableInteger(0);
                // The consumer ignores the vertex it receives and only increments the shared
                // counter, so the result is the number of edges the incoming filter lets through.
                enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertex_Fields.IN_DIRECTION, new AnonymousClassIDirectedGraphVertexConsumer2(inDegreeMutableInteger, this));
                return inDegreeMutableInteger.Value;
            }
        }
        /// <summary>
        /// Counts outgoing edges the same way as the in-degree, with parallel edges each counted
        /// once, recomputed on every read.
        /// </summary>
        virtual public int DirectedGraphVertexOutDegree
        {
            get
            {
                MutableInteger outDegreeMutableInteger = new MutableInteger(0);
                enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertex_Fields.OUT_DIRECTION, new AnonymousClassIDirectedGraphVertexConsumer3(outDegreeMutableInteger, this));
                return outDegreeMutableInteger.Value;
            }
        }
        /// <summary>
        /// A vertex with no incoming edges is an origin, including a vertex with no edges at all;
        /// enumerateOriginVertices uses this to stop walking backwards.
        /// </summary>
        virtual public bool OriginVertex
        {
            get
            {
                return DirectedGraphVertexInDegree == 0;
            }
        }
        /// <summary>
        /// True when this exact object, compared by reference, is among the owning graph's focal
        /// vertices; false when the graph reports none.
        /// </summary>
        virtual public bool FocalVertex
        {
            get
            {
                MutableBoolean isFocalVertex = new MutableBoolean(false);
                // The scan does not stop at the first match; every focal vertex is visited and the
                // flag only ever moves from false to true.
                owningGraph.enumerateFocalGraphVertices(new AnonymousClassIGraphVertexConsumer(isFocalVertex, this));
                return isFocalVertex.True;
            }
        }
		internal DirectedGraphVertex(DirectedGraph owningDirectedGraph):base(owningDirectedGraph)
		{
		}
		
		internal DirectedGraphVertex(DirectedGraph owningDirectedGraph, DirectedGraphVertex[] directingGraphVertices):base(owningDirectedGraph, directingGraphVertices)
		{
		}
		
		/// <summary>
		/// The graph builds the edge with this vertex passed first, and the same edge object is
		/// then added to both vertices' sets. Without the second add, the adjacent vertex would not
		/// see the edge as incoming, and its in-degree and origin status would be wrong. No
		/// existing edge is checked for, so calling this twice for the same pair yields two
		/// parallel edges.
		/// </summary>
		protected internal virtual void  addGraphEdgeTo(DirectedGraphVertex adjacentGraphVertex)
		{
			GraphEdge graphEdge = owningGraph.createGraphEdge(this, adjacentGraphVertex);
			addGraphEdge(graphEdge);
			adjacentGraphVertex.addGraphEdge(graphEdge);
		}
		
		private void  addGraphEdge(GraphEdge graphEdge)
		{
			incidentGraphEdgeSet.addElement(graphEdge);
		}
		
		/// <summary>
		/// The undirected enumeration reports only outgoing neighbours; vertices that point at this
		/// one are not passed to the plain vertex consumer.
		/// </summary>
		public override void  enumerateAdjacentGraphVertexSet(IGraphVertexConsumer graphVertexConsumer)
		{
			enumerateAdjacentDirectedGraphVertexSet(new AnonymousClassIDirectedGraphVertexConsumer(graphVertexConsumer, this));
		}
		
		public virtual void  enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertexConsumer directedGraphVertexConsumer)
		{
			// With no direction given, outgoing is the default.
			enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertex_Fields.OUT_DIRECTION, directedGraphVertexConsumer);
		}
		
		/// <summary>
		/// Only the two known direction constants do anything; any other value returns without
		/// calling the consumer.
		/// </summary>
		public virtual void  enumerateAdjacentDirectedGraphVertexSet(sbyte direction, IDirectedGraphVertexConsumer directedGraphVertexConsumer)
		{
			if (direction == IDirectedGraphVertex_Fields.OUT_DIRECTION)
				enumerateOutgoingAdjacentDirectedGraphVertexSet(directedGraphVertexConsumer);
			else if (direction == IDirectedGraphVertex_Fields.IN_DIRECTION)
				enumerateIncomingAdjacentDirectedGraphVertexSet(directedGraphVertexConsumer);
		}
		
		private void  enumerateOutgoingAdjacentDirectedGraphVertexSet(IDirectedGraphVertexConsumer directedGraphVertexConsumer)
		{
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer(directedGraphVertexConsumer, this));
		}
		
		private void  enumerateIncomingAdjacentDirectedGraphVertexSet(IDirectedGraphVertexConsumer directedGraphVertexConsumer)
		{
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer1(directedGraphVertexConsumer, this));
		}
		
		/// <summary>
		/// Unlike the unsorted enumeration, any direction other than outgoing, unknown values
		/// included, is treated as incoming. Neighbours arrive in ascending order of the value on
		/// the connecting edge.
		/// </summary>
		public virtual void  enumerateAdjacentDirectedGraphVertexSetSortedByEdgeValue(sbyte direction, IDirectedGraphVertexConsumer directedGraphVertexConsumer)
		{
			EdgeVector edgeVector;
			if (direction == IDirectedGraphVertex_Fields.OUT_DIRECTION)
				edgeVector = buildSortedOutgoingEdgesVector();
			else
				edgeVector = buildSortedIncomingEdgesVector();
			
			// Each stored edge is turned back into the vertex at its other end, so a neighbour
			// joined by two edges is delivered twice, once per edge value.
			for (int i = 0; i < edgeVector.size(); i++)
				directedGraphVertexConsumer.consumeDirectedGraphVertex((DirectedGraphVertex) edgeVector.elementAt(i).getJoinedVertex(this));
		}
		
		/// <summary>
		/// Walks backwards through incoming edges and delivers the origins reached. A vertex that
		/// is itself an origin delivers nothing, having no incoming neighbours. An origin reachable
		/// along several backward paths is delivered once per path, so the consumer can see it more
		/// than once.
		/// </summary>
		public virtual void  enumerateOriginVertices(IDirectedGraphVertexConsumer directedGraphVertexConsumer)
		{
			enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertex_Fields.IN_DIRECTION, new AnonymousClassIDirectedGraphVertexConsumer1(directedGraphVertexConsumer, this));
		}
		
		/// <summary>
		/// Collects only the edges this vertex directs, each placed into sorted position as it
		/// arrives.
		/// </summary>
		private EdgeVector buildSortedOutgoingEdgesVector()
		{
			SortingGraphEdgeConsumer sortingGraphEdgeConsumer = new SortingGraphEdgeConsumer(this);
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer2(sortingGraphEdgeConsumer, this));
			return sortingGraphEdgeConsumer.SortedEdgeVector;
		}
		
		/// <summary>
		/// Collects every edge this vertex does not direct, each placed into sorted position as it
		/// arrives.
		/// </summary>
		private EdgeVector buildSortedIncomingEdgesVector()
		{
			SortingGraphEdgeConsumer sortingGraphEdgeConsumer = new SortingGraphEdgeConsumer(this);
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer3(sortingGraphEdgeConsumer, this));
			return sortingGraphEdgeConsumer.SortedEdgeVector;
		}
		
		private bool isOutgoingGraphEdge(IDirectedGraphEdge graphEdge)
		{
			return graphEdge.isDirectingGraphVertex(this);
		}
		
		/// <summary>
		/// Defined as the complement of outgoing, so every incident edge is exactly one of outgoing
		/// or incoming.
		/// </summary>
		private bool isIncomingGraphEdge(IDirectedGraphEdge graphEdge)
		{
			return !graphEdge.isDirectingGraphVertex(this);
		}
		
		/// <summary>
		/// Passes the reference vertex first and this vertex second to joins, the reverse of
		/// existsGraphEdgeTo; the flag stays false when no incident edge matches.
		/// </summary>
		protected internal virtual bool existsGraphEdgeFrom(IDirectedGraphVertex referenceGraphVertex)
		{
			MutableBoolean existsEdge = new MutableBoolean(false);
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer4(referenceGraphVertex, existsEdge, this));
			return existsEdge.True;
		}
		
		/// <summary>
		/// Passes this vertex first and the adjacent vertex second to joins, mirroring
		/// existsGraphEdgeFrom.
		/// </summary>
		protected internal virtual bool existsGraphEdgeTo(IDirectedGraphVertex adjacentGraphVertex)
		{
			MutableBoolean existsEdge = new MutableBoolean(false);
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer5(adjacentGraphVertex, existsEdge, this));
			return existsEdge.True;
		}
		
		/// <summary>
		/// Every matching incident edge gets a new value object; with no matching edge nothing
		/// changes. Because the edge is shared, the adjacent vertex sees the new value too.
		/// </summary>
		protected internal virtual void  setValueOnEdgeTo(IGraphVertex adjacentGraphVertex, int edgeValue)
		{
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer6(adjacentGraphVertex, edgeValue, this));
		}
		
		/// <summary>
		/// Same as setValueOnEdgeTo with the joins arguments swapped, the reference vertex first.
		/// </summary>
		protected internal virtual void  setValueOnEdgeFrom(IGraphVertex referenceGraphVertex, int edgeValue)
		{
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer7(referenceGraphVertex, edgeValue, this));
		}
		
		/// <summary>
		/// Returns 0 when no edge matches, which cannot be told apart from a stored value of 0; if
		/// several edges match, the one enumerated last wins.
		/// </summary>
		public virtual int getValueOnEdgeTo(IGraphVertex adjacentGraphVertex)
		{
			MutableInteger edgeValue = new MutableInteger(0);
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer8(adjacentGraphVertex, edgeValue, this));
			return edgeValue.Value;
		}
		
		/// <summary>
		/// Same lookup with the joins arguments reversed; 0 when nothing matches, last match wins.
		/// </summary>
		public virtual int getValueOnEdgeFrom(IGraphVertex referenceGraphVertex)
		{
			MutableInteger edgeValue = new MutableInteger(0);
			incidentGraphEdgeSet.enumerate(new AnonymousClassIGraphEdgeConsumer9(referenceGraphVertex, edgeValue, this));
			return edgeValue.Value;
		}
		
		/// <summary>
		/// Adapts a plain vertex consumer to the directed callback so the undirected enumeration
		/// can reuse the outgoing walk.
		/// </summary>
		private class AnonymousClassIDirectedGraphVertexConsumer : IDirectedGraphVertexConsumer
		{
			private IGraphVertexConsumer graphVertexConsumer;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIDirectedGraphVertexConsumer(IGraphVertexConsumer graphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(graphVertexConsumer, enclosingInstance);
			}
			private void  InitBlock(IGraphVertexConsumer graphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				this.graphVertexConsumer = graphVertexConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				graphVertexConsumer.consumeGraphVertex(directedGraphVertex);
			}
		}
		/// <summary>
		/// Filters incident edges down to outgoing ones and forwards the vertex at the far end.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer : IGraphEdgeConsumer
		{
			private IDirectedGraphVertexConsumer directedGraphVertexConsumer;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(directedGraphVertexConsumer, enclosingInstance);
			}
			private void  InitBlock(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				this.directedGraphVertexConsumer = directedGraphVertexConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				// Both casts throw InvalidCastException if the incident set holds an edge or
				// joined vertex of another type.
				if (Enclosing_Instance.isOutgoingGraphEdge((IDirectedGraphEdge) graphEdge))
					directedGraphVertexConsumer.consumeDirectedGraphVertex((DirectedGraphVertex) graphEdge.getJoinedVertex(Enclosing_Instance));
			}
		}
		/// <summary>
		/// Incoming counterpart of the outgoing filter: forwards the far vertex of every edge this
		/// vertex does not direct.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer1 : IGraphEdgeConsumer
		{
			private IDirectedGraphVertexConsumer directedGraphVertexConsumer;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer1(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(directedGraphVertexConsumer, enclosingInstance);
			}
			private void  InitBlock(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				this.directedGraphVertexConsumer = directedGraphVertexConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (Enclosing_Instance.isIncomingGraphEdge((IDirectedGraphEdge) graphEdge))
					directedGraphVertexConsumer.consumeDirectedGraphVertex((DirectedGraphVertex) graphEdge.getJoinedVertex(Enclosing_Instance));
			}
		}
		/// <summary>
		/// Recursion step of enumerateOriginVertices, called once for each incoming neighbour.
		/// </summary>
		private class AnonymousClassIDirectedGraphVertexConsumer1 : IDirectedGraphVertexConsumer
		{
			private IDirectedGraphVertexConsumer directedGraphVertexConsumer;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIDirectedGraphVertexConsumer1(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(directedGraphVertexConsumer, enclosingInstance);
			}
			private void  InitBlock(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraphVertex enclosingInstance)
			{
				this.directedGraphVertexConsumer = directedGraphVertexConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				// Origins are delivered directly; any other neighbour repeats the backward walk
				// from itself with the same final consumer.
				if (directedGraphVertex.OriginVertex)
					directedGraphVertexConsumer.consumeDirectedGraphVertex(directedGraphVertex);
				else
					directedGraphVertex.enumerateOriginVertices(directedGraphVertexConsumer);
			}
		}
		/// <summary>
		/// Feeds only outgoing edges into the sorting consumer.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer2 : IGraphEdgeConsumer
		{
			private DirectedGraphVertex.SortingGraphEdgeConsumer sortingGraphEdgeConsumer;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer2(DirectedGraphVertex.SortingGraphEdgeConsumer sortingGraphEdgeConsumer, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(sortingGraphEdgeConsumer, enclosingInstance);
			}
			private void  InitBlock(DirectedGraphVertex.SortingGraphEdgeConsumer sortingGraphEdgeConsumer, DirectedGraphVertex enclosingInstance)
			{
				this.sortingGraphEdgeConsumer = sortingGraphEdgeConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (Enclosing_Instance.isOutgoingGraphEdge((IDirectedGraphEdge) graphEdge))
					sortingGraphEdgeConsumer.consumeGraphEdge((IDirectedGraphEdge) graphEdge);
			}
		}
		/// <summary>
		/// Feeds only incoming edges into the sorting consumer.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer3 : IGraphEdgeConsumer
		{
			private DirectedGraphVertex.SortingGraphEdgeConsumer sortingGraphEdgeConsumer;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer3(DirectedGraphVertex.SortingGraphEdgeConsumer sortingGraphEdgeConsumer, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(sortingGraphEdgeConsumer, enclosingInstance);
			}
			private void  InitBlock(DirectedGraphVertex.SortingGraphEdgeConsumer sortingGraphEdgeConsumer, DirectedGraphVertex enclosingInstance)
			{
				this.sortingGraphEdgeConsumer = sortingGraphEdgeConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (Enclosing_Instance.isIncomingGraphEdge((IDirectedGraphEdge) graphEdge))
					sortingGraphEdgeConsumer.consumeGraphEdge((IDirectedGraphEdge) graphEdge);
			}
		}
		/// <summary>
		/// Counter used by the in-degree property; it adds one per delivered vertex without looking
		/// at it.
		/// </summary>
		private class AnonymousClassIDirectedGraphVertexConsumer2 : IDirectedGraphVertexConsumer
		{
			private MutableInteger inDegreeMutableInteger;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIDirectedGraphVertexConsumer2(MutableInteger inDegreeMutableInteger, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(inDegreeMutableInteger, enclosingInstance);
			}
			private void  InitBlock(MutableInteger inDegreeMutableInteger, DirectedGraphVertex enclosingInstance)
			{
				this.inDegreeMutableInteger = inDegreeMutableInteger;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				inDegreeMutableInteger.increaseByOne();
			}
		}
		/// <summary>
		/// Counter used by the out-degree property, same as the in-degree counter.
		/// </summary>
		private class AnonymousClassIDirectedGraphVertexConsumer3 : IDirectedGraphVertexConsumer
		{
			private MutableInteger outDegreeMutableInteger;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIDirectedGraphVertexConsumer3(MutableInteger outDegreeMutableInteger, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(outDegreeMutableInteger, enclosingInstance);
			}
			private void  InitBlock(MutableInteger outDegreeMutableInteger, DirectedGraphVertex enclosingInstance)
			{
				this.outDegreeMutableInteger = outDegreeMutableInteger;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				outDegreeMutableInteger.increaseByOne();
			}
		}
		/// <summary>
		/// Sets the shared flag when the enclosing vertex itself is among the focal vertices
		/// enumerated by the graph.
		/// </summary>
		private class AnonymousClassIGraphVertexConsumer : IGraphVertexConsumer
		{
			private MutableBoolean isFocalVertex;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphVertexConsumer(MutableBoolean isFocalVertex, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(isFocalVertex, enclosingInstance);
			}
			private void  InitBlock(MutableBoolean isFocalVertex, DirectedGraphVertex enclosingInstance)
			{
				this.isFocalVertex = isFocalVertex;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				if (Enclosing_Instance == graphVertex)
					isFocalVertex.setAsTrue();
			}
		}
		/// <summary>
		/// Sets the shared flag for an edge matching the reference vertex and this vertex in that
		/// argument order; more matches leave it true.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer4 : IGraphEdgeConsumer
		{
			private IDirectedGraphVertex referenceGraphVertex;
			private MutableBoolean existsEdge;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer4(IDirectedGraphVertex referenceGraphVertex, MutableBoolean existsEdge, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(referenceGraphVertex, existsEdge, enclosingInstance);
			}
			private void  InitBlock(IDirectedGraphVertex referenceGraphVertex, MutableBoolean existsEdge, DirectedGraphVertex enclosingInstance)
			{
				this.referenceGraphVertex = referenceGraphVertex;
				this.existsEdge = existsEdge;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(referenceGraphVertex, Enclosing_Instance))
					existsEdge.setAsTrue();
			}
		}
		/// <summary>
		/// Sets the shared flag for an edge matching this vertex and the adjacent vertex in that
		/// argument order.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer5 : IGraphEdgeConsumer
		{
			private IDirectedGraphVertex adjacentGraphVertex;
			private MutableBoolean existsEdge;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer5(IDirectedGraphVertex adjacentGraphVertex, MutableBoolean existsEdge, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(adjacentGraphVertex, existsEdge, enclosingInstance);
			}
			private void  InitBlock(IDirectedGraphVertex adjacentGraphVertex, MutableBoolean existsEdge, DirectedGraphVertex enclosingInstance)
			{
				this.adjacentGraphVertex = adjacentGraphVertex;
				this.existsEdge = existsEdge;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(Enclosing_Instance, adjacentGraphVertex))
					existsEdge.setAsTrue();
			}
		}
		/// <summary>
		/// Replaces the value on each edge that joins this vertex and the adjacent vertex, in that
		/// argument order.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer6 : IGraphEdgeConsumer
		{
			private IGraphVertex adjacentGraphVertex;
			private int edgeValue;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer6(IGraphVertex adjacentGraphVertex, int edgeValue, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(adjacentGraphVertex, edgeValue, enclosingInstance);
			}
			private void  InitBlock(IGraphVertex adjacentGraphVertex, int edgeValue, DirectedGraphVertex enclosingInstance)
			{
				this.adjacentGraphVertex = adjacentGraphVertex;
				this.edgeValue = edgeValue;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(Enclosing_Instance, adjacentGraphVertex))
					graphEdge.GraphEdgeValue = new GraphEdgeValue(edgeValue);
			}
		}
		/// <summary>
		/// Replaces the value on each edge that joins the reference vertex and this vertex, in that
		/// argument order.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer7 : IGraphEdgeConsumer
		{
			private IGraphVertex referenceGraphVertex;
			private int edgeValue;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer7(IGraphVertex referenceGraphVertex, int edgeValue, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(referenceGraphVertex, edgeValue, enclosingInstance);
			}
			private void  InitBlock(IGraphVertex referenceGraphVertex, int edgeValue, DirectedGraphVertex enclosingInstance)
			{
				this.referenceGraphVertex = referenceGraphVertex;
				this.edgeValue = edgeValue;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(referenceGraphVertex, Enclosing_Instance))
					graphEdge.GraphEdgeValue = new GraphEdgeValue(edgeValue);
			}
		}
		/// <summary>
		/// Copies the value of each matching edge into the holder, so later matches overwrite
		/// earlier ones.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer8 : IGraphEdgeConsumer
		{
			private IGraphVertex adjacentGraphVertex;
			private MutableInteger edgeValue;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer8(IGraphVertex adjacentGraphVertex, MutableInteger edgeValue, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(adjacentGraphVertex, edgeValue, enclosingInstance);
			}
			private void  InitBlock(IGraphVertex adjacentGraphVertex, MutableInteger edgeValue, DirectedGraphVertex enclosingInstance)
			{
				this.adjacentGraphVertex = adjacentGraphVertex;
				this.edgeValue = edgeValue;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(Enclosing_Instance, adjacentGraphVertex))
					edgeValue.set_Renamed(graphEdge.GraphEdgeValue.EdgeValue);
			}
		}
		/// <summary>
		/// Reverse-order version of the edge-value reader; the last matching edge wins here too.
		/// </summary>
		private class AnonymousClassIGraphEdgeConsumer9 : IGraphEdgeConsumer
		{
			private IGraphVertex referenceGraphVertex;
			private MutableInteger edgeValue;
			private DirectedGraphVertex enclosingInstance;
			public AnonymousClassIGraphEdgeConsumer9(IGraphVertex referenceGraphVertex, MutableInteger edgeValue, DirectedGraphVertex enclosingInstance)
			{
				InitBlock(referenceGraphVertex, edgeValue, enclosingInstance);
			}
			private void  InitBlock(IGraphVertex referenceGraphVertex, MutableInteger edgeValue, DirectedGraphVertex enclosingInstance)
			{
				this.referenceGraphVertex = referenceGraphVertex;
				this.edgeValue = edgeValue;
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				if (graphEdge.joins(referenceGraphVertex, Enclosing_Instance))
					edgeValue.set_Renamed(graphEdge.GraphEdgeValue.EdgeValue);
			}
		}
		/// <summary>
		/// Typed wrapper over the inherited vector storage that holds edges for the sorted
		/// enumeration.
		/// </summary>
		private class EdgeVector:com.rational.rose.dm.util.collections.AbstractVector
		{
			private DirectedGraphVertex enclosingInstance;
			public EdgeVector(DirectedGraphVertex enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DirectedGraphVertex enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// The cast assumes that only edges were inserted, which insertElementAt enforces by
			/// its parameter type.
			/// </summary>
			public  virtual IGraphEdge elementAt(int i)
			{
				return (IGraphEdge) vector[i];
			}
			
			/// <summary>
			/// Shifts the element at i and all later ones one place up; i may equal the current
			/// size to append.
			/// </summary>
			public  virtual void  insertElementAt(IGraphEdge graphEdge, int i)
			{
				vector.Insert(i, graphEdge);
			}
			
			public  virtual void  enumerateGraphEdges(IGraphEdgeConsumer graphEdgeConsumer)
			{
				for (int i = 0; i < vector.Count; i++)
					graphEdgeConsumer.consumeGraphEdge((IGraphEdge) vector[i]);
			}
		}
		
		/// <summary>
		/// Insertion sort that keeps sortedEdges in ascending edge value as edges arrive one at a
		/// time; the vector is built once per sorted enumeration and then read in index order.
		/// </summary>
		private class SortingGraphEdgeConsumer : IGraphEdgeConsumer
		{
			private DirectedGraphVertex enclosingInstance;
			
			internal EdgeVector sortedEdges;
			public SortingGraphEdgeConsumer(DirectedGraphVertex enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DirectedGraphVertex enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				sortedEdges = new EdgeVector(enclosingInstance);
			}
			virtual public EdgeVector SortedEdgeVector
			{
				get
				{
					return sortedEdges;
				}
				
			}
			public DirectedGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Scans from the largest end and inserts just after the last element with a smaller
			/// value. Example: existing values [2, 5] and a new 4: at i = 1, 4 &gt; 5 fails; at i =
			/// 0, 4 &gt; 2 holds, so it is inserted at 1, giving [2, 4, 5].
			/// </summary>
			public  virtual void  consumeGraphEdge(IGraphEdge graphEdge)
			{
				for (int i = sortedEdges.size() - 1; i >= 0; i--)
				{
					// Strict comparison means an equal value keeps moving left: with [1, 3] and a
					// new 3 the insert lands at 1, ahead of the old 3, so among equal values later
					// edges come first.
					if (graphEdge.GraphEdgeValue.EdgeValue > sortedEdges.elementAt(i).GraphEdgeValue.EdgeValue)
					{
						sortedEdges.insertElementAt(graphEdge, i + 1);
						return ;
					}
				}
				// Reached when the vector is empty or the new value is not larger than any stored
				// one, so the edge becomes the new first element.
				sortedEdges.insertElementAt(graphEdge, 0);
			}
		}
	}
}
