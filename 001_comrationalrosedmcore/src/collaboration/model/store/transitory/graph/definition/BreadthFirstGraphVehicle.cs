/*
 * Walks an IGraph and hands each reached vertex to an IGraphVisitor once per marker.
 * startTraversal queues the start vertex unless it is already marked, then processQueue runs.
 * processQueue repeatedly takes a vertex, skips it if marked, marks it, lets the visitor accept
 * it, and queues its unmarked neighbours through a consumer object that shares the vehicle's
 * queue. Because the marker lives on the vehicle, Graph.traverseGraph can start it at every vertex
 * and still visit each vertex only once, which also reaches disconnected parts.
 */
using IGraphVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor;
using AbstractQueue = com.rational.rose.dm.util.collections.AbstractQueue;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public class BreadthFirstGraphVehicle:IGraphVehicle
	{
		virtual protected internal Marker Marker
		{
			get
			{
				return breadthFirstMarker;
			}
			
		}
		protected internal IGraphVisitor visitor;
		private Marker breadthFirstMarker;
		protected internal GraphVertexQueue queue;
		
		public BreadthFirstGraphVehicle(IGraph graph, IGraphVisitor visitor)
		{
			this.visitor = visitor;
			// The marker comes from the graph. Clear it with Graph.clearAllMarks before reusing
			// this vehicle on vertices it has already visited.
			breadthFirstMarker = graph.NewMarker;
			queue = new GraphVertexQueue(this);
		}
		public virtual void  startTraversal(IGraphVertex graphVertex)
		{
			if (graphVertex.isMarkSet(Marker))
				return ;
			
			queue.enqueue(graphVertex);
			processQueue();
		}
		protected internal virtual void  processQueue()
		{
			while (!(queue.Empty))
			{
				IGraphVertex graphVertex = queue.dequeue();
				// This is needed because one vertex can sit in the queue more than once when
				// several neighbours queue it before it is marked.
				if (graphVertex.isMarkSet(Marker))
					continue;
				
				graphVertex.Mark = Marker;
				graphVertex.accept(visitor);
				
				graphVertex.enumerateAdjacentGraphVertexSet(new AnonymousClassIGraphVertexConsumer(this));
			}
		}
		
		protected internal class GraphVertexQueue:AbstractQueue
		{
			public GraphVertexQueue(BreadthFirstGraphVehicle enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(BreadthFirstGraphVehicle enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public BreadthFirstGraphVehicle Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private BreadthFirstGraphVehicle enclosingInstance;
			internal virtual void  enqueue(IGraphVertex graphVertex)
			{
				queue.push(graphVertex);
			}
			internal virtual IGraphVertex dequeue()
			{
				return (IGraphVertex) queue.pop();
			}
			internal virtual IGraphVertex peek()
			{
				return (IGraphVertex) queue.peek();
			}
		}
		private class AnonymousClassIGraphVertexConsumer : IGraphVertexConsumer
		{
			public AnonymousClassIGraphVertexConsumer(BreadthFirstGraphVehicle enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(BreadthFirstGraphVehicle enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public BreadthFirstGraphVehicle Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private BreadthFirstGraphVehicle enclosingInstance;
			public virtual void  consumeGraphVertex(IGraphVertex adjacentGraphVertex)
			{
				if (!adjacentGraphVertex.isMarkSet(Enclosing_Instance.Marker))
					Enclosing_Instance.queue.enqueue(adjacentGraphVertex);
			}
		}
	}
}
