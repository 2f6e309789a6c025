/*
 * Walks a data graph from a start vertex and hands each reached vertex to a visitor once. The
 * vehicle takes one marker from the graph when it is built and uses it to tell visited vertices
 * apart. Marks stay set after a traversal, so calling startTraversal again from other vertices
 * skips every vertex already reached. The traversal loop and the adjacency callback share one
 * queue, and the callback adds the neighbours that the loop later takes out.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public class BreadthFirstDataGraphVehicle:IDataGraphVehicle
	{
		virtual protected internal Marker Marker
		{
			get
			{
				return breadthFirstMarker;
			}
			
		}
		protected internal IDataGraphVisitor visitor;
		private Marker breadthFirstMarker;
		protected internal DataGraphVertexQueue queue;
		
		public BreadthFirstDataGraphVehicle(IDataGraph dataGraph, IDataGraphVisitor visitor)
		{
			this.visitor = visitor;
			// There is one marker per vehicle, so a second traversal of the same vertices with
			// this vehicle visits nothing unless those marks are cleared.
			breadthFirstMarker = dataGraph.NewMarker;
			queue = new DataGraphVertexQueue(this);
		}
		public virtual void  startTraversal(IDataGraphVertex dataGraphVertex)
		{
			if (dataGraphVertex.isMarkSet(Marker))
				return ;
			
			queue.enqueue(dataGraphVertex);
			processQueue();
		}
		protected internal virtual void  processQueue()
		{
			while (!(queue.Empty))
			{
				IDataGraphVertex dataGraphVertex = queue.dequeue();
				// A vertex can be queued several times before it is dequeued, because neighbours
				// are queued while they are still unmarked. This check makes sure it is visited
				// only once.
				if (dataGraphVertex.isMarkSet(Marker))
					continue;
				
				// Marking before accept and before queuing the neighbours stops a cycle back to
				// this vertex from queuing it again.
				dataGraphVertex.Mark = Marker;
				dataGraphVertex.accept(visitor);
				
				dataGraphVertex.enumerateAdjacentDirectedGraphVertexSet(new AnonymousClassIDirectedGraphVertexConsumer(this));
			}
		}
		
		protected internal class DataGraphVertexQueue:AbstractQueue
		{
			public DataGraphVertexQueue(BreadthFirstDataGraphVehicle enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(BreadthFirstDataGraphVehicle enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public BreadthFirstDataGraphVehicle Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private BreadthFirstDataGraphVehicle enclosingInstance;
			internal virtual void  enqueue(IDataGraphVertex dataGraphVertex)
			{
				queue.push(dataGraphVertex);
			}
			internal virtual IDataGraphVertex dequeue()
			{
				return (IDataGraphVertex) queue.pop();
			}
			internal virtual IDataGraphVertex peek()
			{
				return (IDataGraphVertex) queue.peek();
			}
		}
		private class AnonymousClassIDirectedGraphVertexConsumer : IDirectedGraphVertexConsumer
		{
			public AnonymousClassIDirectedGraphVertexConsumer(BreadthFirstDataGraphVehicle enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(BreadthFirstDataGraphVehicle enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public BreadthFirstDataGraphVehicle Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private BreadthFirstDataGraphVehicle enclosingInstance;
			public virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex adjacentDirectedGraphVertex)
			{
				// Because of this cast, every adjacent vertex of a data graph vertex must also be
				// an IDataGraphVertex, or InvalidCastException is thrown.
				if (!adjacentDirectedGraphVertex.isMarkSet(Enclosing_Instance.Marker))
					Enclosing_Instance.queue.enqueue((IDataGraphVertex) (adjacentDirectedGraphVertex));
			}
		}
	}
}
