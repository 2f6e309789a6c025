/*
 * Feeds the vertices of a state graph to a caller-supplied vehicle. traverseGraph wraps the
 * vehicle in a private consumer and hands it to the base's enumeratePossiblyDisconnectedVertices.
 * For each vertex passed in, the consumer casts it to IDataGraphVertex and calls startTraversal.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
	using IGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
	
	public abstract class DataGraph : StateGraph, IDataGraph
	{
		protected internal DataGraph(IStatePool statePool):base(statePool)
		{
		}

		protected internal DataGraph(IStatePool statePool, IGraphConfiguration graphConfiguration):base(statePool, graphConfiguration)
		{
		}
		
		/// <summary>
		/// Each vertex the enumeration yields starts its own traversal on the same vehicle, so the
		/// vehicle gets one startTraversal call per vertex delivered.
		/// </summary>
		public virtual void  traverseGraph(IDataGraphVehicle dataGraphVehicle)
		{
			enumeratePossiblyDisconnectedVertices(new AnonymousClassIGraphVertexConsumer(dataGraphVehicle, this));
		}

		private class AnonymousClassIGraphVertexConsumer : IGraphVertexConsumer
		{
			public AnonymousClassIGraphVertexConsumer(IDataGraphVehicle dataGraphVehicle, DataGraph enclosingInstance)
			{
				InitBlock(dataGraphVehicle, enclosingInstance);
			}

			private void  InitBlock(IDataGraphVehicle dataGraphVehicle, DataGraph enclosingInstance)
			{
				this.dataGraphVehicle = dataGraphVehicle;
				this.enclosingInstance = enclosingInstance;
			}

			private IDataGraphVehicle dataGraphVehicle;
			private DataGraph enclosingInstance;

			public DataGraph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				// The cast throws InvalidCastException if a delivered vertex does not implement
				// IDataGraphVertex.
				dataGraphVehicle.startTraversal((IDataGraphVertex) graphVertex);
			}
		}
	}
}
