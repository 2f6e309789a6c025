/*
 * Directed variant of Graph: the edges it creates are DirectedGraphEdge objects, and it can report
 * the origin vertices behind the current focal vertices. For each focal vertex given by the
 * configuration, an origin vertex is passed on directly, and any other vertex passes on its own
 * origin vertices instead. A second consumer collects these into a list without duplicates, which
 * is then copied into an array.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using ArrayList = System.Collections.ArrayList;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public abstract class DirectedGraph:Graph
	{
		virtual public IGraphVertex[] UniqueFocalOriginVertices
		{
			get
			{
				
				// Example: focal vertices A, which is an origin, and B, whose origins are A and C,
				// yield [A, C]. A arrives twice, but the Contains check keeps only the first. The
				// result is in first-seen order, and the Contains scan is linear for each incoming
				// vertex.
				ArrayList uniqueOriginVertexVector = new ArrayList(10);
				enumerateFocalOriginVertices(new AnonymousClassIDirectedGraphVertexConsumer(uniqueOriginVertexVector, this));
				
				// The array is created as IGraphVertex[] despite the object[] variable, which is
				// what lets the cast on return succeed.
				System.Object[] objectArray = new IGraphVertex[uniqueOriginVertexVector.Count];
				uniqueOriginVertexVector.CopyTo(objectArray);
				
				return (IGraphVertex[]) objectArray;
			}
			
		}
		
		internal DirectedGraph()
		{
		}
		internal DirectedGraph(IGraphConfiguration graphConfiguration) : base(graphConfiguration)
		{
		}

		/// <summary>
		/// Argument order sets the edge direction: the first vertex directs and the second is
		/// directed.
		/// </summary>
		internal override GraphEdge createGraphEdge(GraphVertex directingGraphVertex, GraphVertex directedGraphVertex)
		{
			return new DirectedGraphEdge(this, directingGraphVertex, directedGraphVertex);
		}
		virtual public void  enumerateFocalOriginVertices(IDirectedGraphVertexConsumer directedGraphVertexConsumer)
		{
			enumerateFocalGraphVertices(new AnonymousClassIGraphVertexConsumer(directedGraphVertexConsumer, this));
		}
		
		private class AnonymousClassIGraphVertexConsumer : IGraphVertexConsumer
		{
			public AnonymousClassIGraphVertexConsumer(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraph enclosingInstance)
			{
				InitBlock(directedGraphVertexConsumer, enclosingInstance);
			}
			private void  InitBlock(IDirectedGraphVertexConsumer directedGraphVertexConsumer, DirectedGraph enclosingInstance)
			{
				this.directedGraphVertexConsumer = directedGraphVertexConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public DirectedGraph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IDirectedGraphVertexConsumer directedGraphVertexConsumer;
			private DirectedGraph enclosingInstance;
			public virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				// Every focal vertex must implement IDirectedGraphVertex, or this cast throws
				// InvalidCastException.
				if (((IDirectedGraphVertex) graphVertex).OriginVertex)
					directedGraphVertexConsumer.consumeDirectedGraphVertex((IDirectedGraphVertex) graphVertex);
				else
					((IDirectedGraphVertex) graphVertex).enumerateOriginVertices(directedGraphVertexConsumer);
			}
		}
		
		private class AnonymousClassIDirectedGraphVertexConsumer : IDirectedGraphVertexConsumer
		{
			public AnonymousClassIDirectedGraphVertexConsumer(ArrayList uniqueOriginVertexVector, DirectedGraph enclosingInstance)
			{
				InitBlock(uniqueOriginVertexVector, enclosingInstance);
			}
			private void  InitBlock(ArrayList uniqueOriginVertexVector, DirectedGraph enclosingInstance)
			{
				this.uniqueOriginVertexVector = uniqueOriginVertexVector;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public DirectedGraph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ArrayList uniqueOriginVertexVector;
			private DirectedGraph enclosingInstance;
			public virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				// ArrayList.Contains compares with Equals, so vertices that are equal by Equals
				// appear only once.
				if (!uniqueOriginVertexVector.Contains(directedGraphVertex))
					uniqueOriginVertexVector.Add(directedGraphVertex);
			}
		}
	}
}
