/*
 * Base graph holding a vertex set, an edge set, a marker manager and a replaceable graph
 * configuration. Focus queries, focal vertex lookups and construction are passed straight to the
 * configuration, so the graph's focus lives in whichever configuration is current. Traversal is
 * done by an external vehicle started at every vertex. Marks on vertices record which vertices a
 * given marker has already seen, and clearAllMarks and clearVisitationMemory reset that vertex
 * state between runs.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public abstract class Graph:IGraph, IGraphVisitorAcceptor, IGraphFocusProvider, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphFocus, IAcceptGraphBuilder
	{
		virtual protected internal IGraphVertex FocalGraphVertexObject
		{
			get
			{
				return graphConfiguration.FocalGraphVertexObject;
			}
			
		}
		/// <summary>
		/// Size counts edges and order counts vertices: a triangle has size 3 and order 3, and a
		/// path of three vertices has size 2 and order 3.
		/// </summary>
		virtual public int GraphSize
		{
			get
			{
				return graphEdgeSet.size();
			}
			
		}
		virtual public int GraphOrder
		{
			get
			{
				return graphVertexSet.size();
			}
			
		}
		virtual protected internal sbyte FocalGraphVertexClass
		{
			get
			{
				return graphConfiguration.FocalGraphVertexClass;
			}
			
		}
		virtual protected internal sbyte[] FocalGraphVertexClasses
		{
			get
			{
				return graphConfiguration.FocalGraphVertexClasses;
			}
			
		}
		/// <summary>
		/// Every read asks the marker manager. The breadth-first vehicles read it once in their
		/// constructors and keep that marker.
		/// </summary>
		virtual public Marker NewMarker
		{
			get
			{
				return markerManager.NewMarker;
			}
			
		}
		internal GraphVertexSet graphVertexSet;
		internal GraphEdgeSet graphEdgeSet;
		internal IGraphConfiguration graphConfiguration;
		private MarkerManager markerManager;
		
		/// <summary>
		/// Both constructors call this first, so the sets and the marker manager exist before a
		/// configuration is set.
		/// </summary>
		private void  InitBlock()
		{
			graphVertexSet = new GraphVertexSet();
			graphEdgeSet = new GraphEdgeSet();
			markerManager = new MarkerManager();
		}

		internal Graph()
		{
			InitBlock();
			// Without a configuration argument, the graph gets the factory's void configuration,
			// which has no focus and whose construct adds nothing.
			graphConfiguration = createVoidGraphConfiguration();
		}

		internal Graph(IGraphConfiguration graphConfiguration)
		{
			InitBlock();
			this.graphConfiguration = graphConfiguration;
		}
		private IGraphConfiguration createVoidGraphConfiguration()
		{
			return new GraphConfigurationFactory().createGraphConfigurationVoid();
		}
		virtual protected internal IGraphVertex[] getFocalGraphVertexObjects()
		{
			return graphConfiguration.getFocalGraphVertexObjects();
		}
		virtual protected internal IGraphVertex[] getFocalGraphVertexObjects(sbyte focalGraphVertexClass)
		{
			return graphConfiguration.getFocalGraphVertexObjects(focalGraphVertexClass);
		}
		public virtual IGraphVertex[] focus()
		{
			return graphConfiguration.focus();
		}
		public virtual void  focus(IGraphVertex focalGraphVertexObject)
		{
			graphConfiguration.focus(focalGraphVertexObject);
		}
		public virtual void  focus(IGraphVertex[] focalGraphVertexObjects)
		{
			graphConfiguration.focus(focalGraphVertexObjects);
		}
		public virtual bool hasFocus()
		{
			return graphConfiguration.hasFocus();
		}
		public virtual bool hasNoFocus()
		{
			return graphConfiguration.hasNoFocus();
		}
		public virtual void  defocus()
		{
			graphConfiguration.defocus();
		}
		/// <summary>
		/// Building depends entirely on the current configuration; with the void one, nothing is
		/// built.
		/// </summary>
		virtual public void  construct(IGraphBuilder graphBuilder)
		{
			graphConfiguration.construct(graphBuilder);
		}
		
		internal virtual GraphEdge createGraphEdge(GraphVertex referenceGraphVertex, GraphVertex relatedGraphVertex)
		{
			return new GraphEdge(this, referenceGraphVertex, relatedGraphVertex);
		}
		virtual public void  enumerateGraphVertexSet(IGraphVertexConsumer graphVertexConsumer)
		{
			graphVertexSet.enumerate(graphVertexConsumer);
		}
		virtual public void  enumerateGraphEdgeSet(IGraphEdgeConsumer graphEdgeConsumer)
		{
			graphEdgeSet.enumerate(graphEdgeConsumer);
		}
		virtual public void  clearVisitationMemory()
		{
			enumerateGraphVertexSet(new AnonymousClassIGraphVertexConsumer(this));
		}
		/// <summary>
		/// Starts the vehicle at each vertex. Vehicles skip vertices their marker already covers,
		/// so each vertex is visited once and disconnected parts are reached too.
		/// </summary>
		virtual public void  traverseGraph(IGraphVehicle graphVehicle)
		{
			enumeratePossiblyDisconnectedVertices(new AnonymousClassIGraphVertexConsumer1(graphVehicle, this));
		}
		/// <summary>
		/// Override point for subclasses to choose the start vertices of traverseGraph; here it is
		/// the whole vertex set.
		/// </summary>
		virtual protected internal void  enumeratePossiblyDisconnectedVertices(IGraphVertexConsumer graphVertexConsumer)
		{
			enumerateGraphVertexSet(graphVertexConsumer);
		}
		virtual public void  enumerateFocalGraphVertices(IGraphVertexConsumer graphVertexConsumer)
		{
			graphConfiguration.enumerateFocalGraphVertexObjects(graphVertexConsumer);
		}
		/// <summary>
		/// Removes one marker from every vertex, so that marker can be used for a fresh traversal.
		/// </summary>
		virtual public void  clearAllMarks(Marker marker)
		{
			enumerateGraphVertexSet(new AnonymousClassIGraphVertexConsumer2(marker, this));
		}
		/// <summary>
		/// Does nothing here, so a visitor gets no callback for the graph itself.
		/// </summary>
		virtual public void  accept(IGraphVisitor graphVisitor)
		{
		}
		/// <summary>
		/// Replaces the configuration without carrying any focus over, so focus reads afterwards
		/// come from the new configuration.
		/// </summary>
		virtual public void  resetGraphConfiguration(IGraphConfiguration graphConfiguration)
		{
			this.graphConfiguration = graphConfiguration;
		}
		private class AnonymousClassIGraphVertexConsumer : IGraphVertexConsumer
		{
			public AnonymousClassIGraphVertexConsumer(Graph enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Graph enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Graph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Graph enclosingInstance;
			public virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				graphVertex.clearVisitationMemory();
			}
		}
		private class AnonymousClassIGraphVertexConsumer1 : IGraphVertexConsumer
		{
			public AnonymousClassIGraphVertexConsumer1(IGraphVehicle graphVehicle, Graph enclosingInstance)
			{
				InitBlock(graphVehicle, enclosingInstance);
			}
			private void  InitBlock(IGraphVehicle graphVehicle, Graph enclosingInstance)
			{
				this.graphVehicle = graphVehicle;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Graph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IGraphVehicle graphVehicle;
			private Graph enclosingInstance;
			/// <summary>
			/// Hands each vertex of the set to the vehicle as a possible start point.
			/// </summary>
			public virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				graphVehicle.startTraversal(graphVertex);
			}
		}
		private class AnonymousClassIGraphVertexConsumer2 : IGraphVertexConsumer
		{
			public AnonymousClassIGraphVertexConsumer2(Marker marker, Graph enclosingInstance)
			{
				InitBlock(marker, enclosingInstance);
			}
			private void  InitBlock(Marker marker, Graph enclosingInstance)
			{
				this.marker = marker;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Graph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Marker marker;
			private Graph enclosingInstance;
			public virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				graphVertex.clearMark(marker);
			}
		}
	}
}
