using DirectedGraph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DirectedGraph;
using Graph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.Graph;
using IGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex;
using IStateGraph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraph;
using IGraphConfiguration = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfiguration;
using IGraphFocus = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphFocus;
using IGraphFocusProvider = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphFocusProvider;
using IAcceptGraphBuilder = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IAcceptGraphBuilder;
using IStatePool = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IStatePool;
using IState = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState;
using IGraphVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor;
using IGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor;
using IStateGraphVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IStateGraphVisitor;
using IStateGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IStateGraphVisitorAcceptor;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{	
	/// <summary>
	/// A directed graph whose vertices carry a state drawn from one shared pool. Before the initial
	/// state is committed, every new or changed vertex is reported as initial; afterwards, new
	/// vertices are added and changes are modified.
	/// </summary>
	public abstract class StateGraph:DirectedGraph, IStateGraph
	{
		/// <summary> Return the "current" graph state to be used when a state-based graph
		/// vertex is constructed.  If the initial state hasn't been committed to,
		/// return the initial state.  If the initial state has been committed, then
		/// return the added state.  After state-based graph vertface construction, the
		/// newly constructed vertex will return a state that is the same as this
		/// state (i.e. 'this.getConstructedVertexState()') so no notification
		/// callback is needed to determine when the state of the graph has changed.
		/// </summary>
		virtual internal IState ConstructedVertexState
		{
			get
			{
				// Vertices built before the commit count as part of the starting graph, so they
				// take the initial state; any built after it take the added state.
				if (isInitialStateCommitted_Renamed_Field)
					return statePool.StateAdded;
				else
					return statePool.StateInitial;
			}
			
		}
		/// <summary> Return the "added" graph state.</summary>
		virtual internal IState StateAdded
		{
			get
			{
				return statePool.StateAdded;
			}
			
		}
		/// <summary> Return the "initial" graph state.</summary>
		virtual internal IState StateInitial
		{
			get
			{
				return statePool.StateInitial;
			}
			
		}
		/// <summary> Return the "modified" graph state.</summary>
		virtual internal IState StateModified
		{
			get
			{
				// A change made before the commit is still part of the starting graph, so it
				// reports initial rather than modified.
				if (isInitialStateCommitted_Renamed_Field)
					return statePool.StateModified;
				else
					return statePool.StateInitial;
			}
			
		}
		/// <summary> Return the "removed" graph state.</summary>
		virtual internal IState StateRemoved
		{
			get
			{
				return statePool.StateRemoved;
			}
			
		}
		/// <summary> Return the "void" graph state.</summary>
		virtual internal IState StateVoid
		{
			get
			{
				return statePool.StateVoid;
			}
			
		}
		/// <summary>
		/// Return "true" if the initial state of the graph has been committed.
		/// </summary>
		public virtual bool InitialStateCommitted
		{
			get
			{
				return isInitialStateCommitted_Renamed_Field;
			}
			
		}
		/// <summary>
		/// Starts false and is set only by commitInitialState; resetInitialStateCommitted clears it
		/// without touching vertex states.
		/// </summary>
		private bool isInitialStateCommitted_Renamed_Field;
		private IStatePool statePool;
		
		private void  InitBlock()
		{
			isInitialStateCommitted_Renamed_Field = false;
		}
		
		
		protected internal StateGraph(IStatePool statePool)
		{
			InitBlock();
			this.statePool = statePool;
		}
		
		
		protected internal StateGraph(IStatePool statePool, IGraphConfiguration graphConfiguration):base(graphConfiguration)
		{
			InitBlock();
			this.statePool = statePool;
		}
		
		
		public virtual void  resetInitialStateCommitted()
		{
			isInitialStateCommitted_Renamed_Field = false;
		}
		
		
		/// <summary>
		/// The flag is set before the vertices are walked, so any code that reads
		/// ConstructedVertexState or StateModified during the walk already sees the committed
		/// states.
		/// </summary>
		public virtual void  commitInitialState()
		{
			isInitialStateCommitted_Renamed_Field = true;
			enumerateGraphVertexSet(new AnonymousClassIGraphVertexConsumer(this));
		}
		
		private class AnonymousClassIGraphVertexConsumer:IGraphVertexConsumer
		{
			private StateGraph enclosingInstance;
			public AnonymousClassIGraphVertexConsumer(StateGraph enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(StateGraph enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public StateGraph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// The cast assumes every vertex in this graph is a StateGraphVertex; any other vertex
			/// type throws InvalidCastException here.
			/// </summary>
			public virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				((StateGraphVertex) graphVertex).commitInitialState();
			}
		}
		
		/// <summary>
		/// Resets each vertex but leaves the committed flag as it is; call
		/// resetInitialStateCommitted as well to get back to the uncommitted behaviour.
		/// </summary>
		public virtual void  resetInitialState()
		{
			enumerateGraphVertexSet(new AnonymousClassIGraphVertexConsumer1(this));
		}
		
		private class AnonymousClassIGraphVertexConsumer1:IGraphVertexConsumer
		{
			private StateGraph enclosingInstance;
			public AnonymousClassIGraphVertexConsumer1(StateGraph enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(StateGraph enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public StateGraph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public virtual void  consumeGraphVertex(IGraphVertex graphVertex)
			{
				((StateGraphVertex) graphVertex).resetInitialState();
			}
		}
		
		/// <summary>
		/// Does nothing here; a state graph visitor passed in is never called unless a subclass
		/// overrides this.
		/// </summary>
		public virtual void  accept(IStateGraphVisitor stateGraphVisitor)
		{
		}
	}
}
