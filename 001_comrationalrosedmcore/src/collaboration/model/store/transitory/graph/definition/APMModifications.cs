/*
 * Tracks the edit state of graph vertices, stores typed named data on vertices, and walks graphs
 * depth first with visitor callbacks. A StateGraphVertex holds a current state object and a
 * baseline taken from its owning StateGraph, and moves between Initial, Added, Modified, Removed
 * and Void; removal spreads to adjacent vertices. DataGraphVertex layers an ordered named data
 * collection on top, where a changed attribute value marks the vertex Modified before it is
 * written. The depth-first vehicles mark each vertex with a marker the graph hands out, then run a
 * pre-order visitor, recurse into neighbours and run a post-order visitor. Edges, vertex pairs,
 * edge and vertex sets, markers and factories supply the graph structure that these classes rely
 * on.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	using System;
	
	public abstract class StateGraphVertex : DirectedGraphVertex, IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, IDirectedGraphVertex, IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor
	{
		/// <summary>
		/// Starts false through InitBlock and is only stored and read back here;
		/// DirectActionBlocked is its write-only side and DirectActionNotBlocked its inverted
		/// read-only side.
		/// </summary>
		private bool directActionBlocked;
		/// <summary>
		/// Current state object, read by the Added, Initial, Modified, Removed, Void, Existent and
		/// StateVal properties, so their values change whenever a transition replaces this
		/// reference.
		/// </summary>
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState state;
		/// <summary>
		/// Baseline taken at construction and by resetInitialState; stateChanged() compares against
		/// it, added() can restore it, and removed() checks it to decide between Removed and Void
		/// for a Modified vertex.
		/// </summary>
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState initialState;
		
		public virtual bool Added
		{
			get
			{
				return this.state.Added;
			}
			
		}
		public virtual bool Initial
		{
			get
			{
				return this.state.Initial;
			}
			
		}
		public virtual bool Modified
		{
			get
			{
				return this.state.Modified;
			}
			
		}
		public virtual bool Removed
		{
			get
			{
				return this.state.Removed;
			}
			
		}
		public virtual bool Void
		{
			get
			{
				return this.state.Void;
			}
			
		}
		public virtual bool Existent
		{
			get
			{
				return this.state.Existent;
			}
			
		}
		public virtual bool DirectActionNotBlocked
		{
			get
			{
				return !directActionBlocked;
			}
			
		}
		public virtual bool DirectActionBlocked
		{
			set
			{
				directActionBlocked = value;
			}
			
		}
		private bool NonExistent
		{
			get
			{
				return !Existent;
			}
			
		}
		/// <summary>
		/// Both constructors pass a StateGraph to the base, and this cast reads it back to reach
		/// the graph's shared state objects used by every transition.
		/// </summary>
		private StateGraph OwningStateGraph
		{
			get
			{
				return (StateGraph) owningGraph;
			}
			
		}
		public virtual sbyte StateVal
		{
			get
			{
				return this.state.StateVal;
			}
			
		}
		
		private void  InitBlock()
		{
			directActionBlocked = false;
		}

		/// <summary>
		/// Starts in the graph's ConstructedVertexState and makes it the baseline too, so
		/// stateChanged() is false until a transition replaces the state.
		/// </summary>
		protected internal StateGraphVertex(StateGraph owningStateGraph):base(owningStateGraph)
		{
			InitBlock();
			this.state = owningStateGraph.ConstructedVertexState;
			initialState = this.state;
		}
		
		/// <summary>
		/// Same as the other constructor, but also passes the reference vertices on to the base
		/// constructor.
		/// </summary>
		protected internal StateGraphVertex(StateGraph owningStateGraph, StateGraphVertex[] referenceStateGraphVertices):base(owningStateGraph, referenceStateGraphVertices)
		{
			InitBlock();
			this.state = owningStateGraph.ConstructedVertexState;
			initialState = this.state;
		}
		
		/// <summary>
		/// Compares the two state references, not their flags: it reports a change only when a
		/// transition has put a different state object in place than the baseline.
		/// </summary>
		public virtual bool stateChanged()
		{
			return this.state != initialState;
		}
		
		/// <summary>
		/// Folds pending edits into a new baseline: Added, Modified and Initial become Initial,
		/// Removed becomes Void, and any other state is kept as is. For example, a Modified vertex
		/// becomes Initial with that as its baseline, so stateChanged() then returns false.
		/// </summary>
		public virtual void  resetInitialState()
		{
			if (Added || Modified || Initial)
				this.state = OwningStateGraph.StateInitial;
			else if (Removed)
				this.state = OwningStateGraph.StateVoid;
			initialState = this.state;
		}
		
		/// <summary>
		/// Empty hook that leaves the state untouched; DataGraphVertex overrides it to clear its
		/// data change info.
		/// </summary>
		public virtual void commitInitialState()
		{
		}
		
		/// <summary>
		/// A Removed or Initial vertex goes back to its baseline, so an Initial vertex that was
		/// removed and then added is Initial again. A Modified vertex stays Modified; any other
		/// state, such as Void or Added, becomes Added.
		/// </summary>
		public virtual void  added()
		{
			if (this.state.Removed || this.state.Initial)
				this.state = initialState;
			else if (!this.state.Modified)
				this.state = OwningStateGraph.StateAdded;
		}
		
		/// <summary>
		/// Only a vertex that is not Added, Removed or Void becomes Modified, so an Added vertex
		/// keeps its Added state while its data changes and a removed one stays removed.
		/// </summary>
		public virtual void  modified()
		{
			if (!this.state.Added && !this.state.Removed && !this.state.Void)
				this.state = OwningStateGraph.StateModified;
		}
		
		public virtual void  setAsDirectActionNotBlocked()
		{
			DirectActionBlocked = false;
		}
		
		public virtual void  setAsDirectActionBlocked()
		{
			DirectActionBlocked = true;
		}
		
		/// <summary>
		/// Returns the flag it was given and calls modified() when that flag is true, so it returns
		/// true even when modified() leaves the state alone, for example on an Added vertex.
		/// </summary>
		private bool modified(bool modify)
		{
			bool hasBeenModified = false;
			if (modify)
			{
				modified();
				hasBeenModified = true;
			}
			return hasBeenModified;
		}
		
		/// <summary>
		/// Each force method first resets the baseline through the virtual resetInitialState, which
		/// on a DataGraphVertex also clears data change info, and then sets the target state, so
		/// stateChanged() compares the forced state with the freshly reset baseline.
		/// </summary>
		public virtual void  forceToAdded()
		{
			resetInitialState();
			this.state = OwningStateGraph.StateAdded;
		}
		
		public virtual void  forceToModified()
		{
			resetInitialState();
			this.state = OwningStateGraph.StateModified;
		}
		
		public virtual void  forceToRemoved()
		{
			resetInitialState();
			this.state = OwningStateGraph.StateRemoved;
		}
		
		/// <summary>
		/// Added becomes Void because the vertex was never in the baseline; Initial becomes
		/// Removed; Modified becomes Removed when the baseline was Initial and Void otherwise. A
		/// state with none of these flags keeps its state but still spreads the removal. Example:
		/// an Added vertex linked to an Initial one leaves them Void and Removed.
		/// </summary>
		public virtual void  removed()
		{
			if (!this.state.Removed && !this.state.Void)
			{
				if (this.state.Added)
					this.state = OwningStateGraph.StateVoid;
				else if (this.state.Initial)
					this.state = OwningStateGraph.StateRemoved;
				else if (this.state.Modified)
					if (initialState.Initial)
						this.state = OwningStateGraph.StateRemoved;
					else
						this.state = OwningStateGraph.StateVoid;
				// Removal cascades to every adjacent vertex. The Removed and Void check above stops
				// the recursion on vertices already removed or voided, so cycles end there.
				enumerateAdjacentDirectedGraphVertexSet(new AnonymousClassIDirectedGraphVertexConsumer(this));
			}
		}
		
		/// <summary>
		/// Passed to the adjacent-vertex enumeration so that removed() runs on each neighbour; the
		/// cast throws InvalidCastException if a neighbour is not a StateGraphVertex.
		/// </summary>
		private class AnonymousClassIDirectedGraphVertexConsumer : IDirectedGraphVertexConsumer
		{
			public virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				((StateGraphVertex) directedGraphVertex).removed();
			}
			
			public AnonymousClassIDirectedGraphVertexConsumer(StateGraphVertex enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(StateGraphVertex enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private StateGraphVertex enclosingInstance;
			public StateGraphVertex Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}
		
		/// <summary>
		/// Each stateChanged overload compares the old and new value and, on a difference, calls
		/// modified() and returns true; the set*Data methods of DataGraphVertex use that result to
		/// decide whether to write.
		/// </summary>
		public virtual bool stateChanged(sbyte referenceByteState, sbyte newByteState)
		{
			return modified(referenceByteState != newByteState);
		}
		
		public virtual bool stateChanged(int referenceIntegerState, int newIntegerState)
		{
			return modified(referenceIntegerState != newIntegerState);
		}
		
		/// <summary>
		/// A null old value is read as "", so null and "" count as equal. A null new value with an
		/// old "" gives "".Equals(null), which is false, so it counts as a change.
		/// </summary>
		public virtual bool stateChanged(System.String referenceStringState, System.String newStringState)
		{
			if (referenceStringState == null)
				referenceStringState = "";
			return modified(!referenceStringState.Equals(newStringState));
		}
		
		public virtual bool stateChanged(bool referenceBooleanState, bool newBooleanState)
		{
			return modified(referenceBooleanState != newBooleanState);
		}
		
		public override string ToString()
		{
			return base.ToString() + " -- " + this.state.ToString();
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Vertex whose attributes sit in an ordered named data collection built from a shape. Writes
	/// through set*Data can change the vertex state, and the data change info is cleared at the
	/// same points where the state baseline is reset or committed.
	/// </summary>
	public abstract class DataGraphVertex : StateGraphVertex, IDataGraphVertex, IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, IDirectedGraphVertex, IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		/// <summary>
		/// Created from the shape in the constructor and swapped for another vertex's copy by
		/// copyDataAttributesFrom.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollection dataCollection;
		
		virtual public com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollection DataCollection
		{
			get
			{
				return dataCollection;
			}
			
		}
		/// <summary>
		/// Uses a void shape from OrderedNamedDataCollectionShapeFactory when no shape is given.
		/// </summary>
		protected internal DataGraphVertex(DataGraph owningDataGraph):this(owningDataGraph, com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionVoidShape())
		{
		}
		
		/// <summary>
		/// The shape decides what the collection holds; the factory builds the collection from it
		/// right after the base constructor has set the state.
		/// </summary>
		protected internal DataGraphVertex(DataGraph owningDataGraph, com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape):base(owningDataGraph)
		{
			com.rational.rose.dm.core.collaboration.model.core.data.storage.ShapedOrderedNamedDataCollectionFactory collectionFactory = new com.rational.rose.dm.core.collaboration.model.core.data.storage.ShapedOrderedNamedDataCollectionFactory(orderedNamedDataCollectionShape);
			dataCollection = collectionFactory.createShapedOrderedNamedDataCollection();
		}
		
		/// <summary>
		/// Same void-shape default as the first constructor, plus the reference vertices passed on
		/// to the base.
		/// </summary>
		protected internal DataGraphVertex(DataGraph owningDataGraph, DataGraphVertex[] referenceDataGraphVertices):this(owningDataGraph, referenceDataGraphVertices, com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionVoidShape())
		{
		}
		
		protected internal DataGraphVertex(DataGraph owningDataGraph, DataGraphVertex[] referenceDataGraphVertices, com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape):base(owningDataGraph, referenceDataGraphVertices)
		{
			com.rational.rose.dm.core.collaboration.model.core.data.storage.ShapedOrderedNamedDataCollectionFactory collectionFactory = new com.rational.rose.dm.core.collaboration.model.core.data.storage.ShapedOrderedNamedDataCollectionFactory(orderedNamedDataCollectionShape);
			dataCollection = collectionFactory.createShapedOrderedNamedDataCollection();
		}
		
		/// <summary>
		/// Both change queries read the collection's own change tracking, which resetInitialState,
		/// commitInitialState and INITIALIZE_VALUE writes clear.
		/// </summary>
		public virtual bool hasDataChanged()
		{
			return dataCollection.hasChanged();
		}
		
		public virtual bool hasDataAttributeChanged(System.String identifierPositionName)
		{
			return dataCollection.hasValueChanged(identifierPositionName);
		}
		
		/// <summary>
		/// Clears data change info after the state reset so that state and data start from the same
		/// baseline.
		/// </summary>
		public  override void  resetInitialState()
		{
			base.resetInitialState();
			dataCollection.resetChangeInfo();
		}
		
		/// <summary>
		/// Clears data change info but, through the empty base hook, leaves the vertex state and
		/// its baseline as they were.
		/// </summary>
		public override void commitInitialState()
		{
			base.commitInitialState();
			dataCollection.resetChangeInfo();
		}
		
		public virtual void  enumerateDataNameValuePairs(com.rational.rose.dm.core.collaboration.model.core.data.storage.IStringPairConsumer stringPairConsumer)
		{
			dataCollection.enumeratePositionValuePairs(stringPairConsumer);
		}
		
		public virtual void  enumerateDataNames(com.rational.rose.dm.core.collaboration.model.core.data.storage.IStringConsumer stringConsumer)
		{
			dataCollection.enumeratePositionNames(stringConsumer);
		}
		
		/// <summary>
		/// Needs the exact same runtime type; two vertices of different subclasses compare unequal
		/// even when their contents match.
		/// </summary>
		public virtual bool hasSameDataAttributesAs(IDataGraphVertex dataGraphVertex)
		{
			if (this.GetType() == dataGraphVertex.GetType())
				return dataCollection.hasSameContentsAs(dataGraphVertex.DataCollection);
			else
				return false;
		}
		
		/// <summary>
		/// Replaces this vertex's collection with the other vertex's copy() result, and throws
		/// DataStorageShapeMismatchException when the runtime types differ. This does not change
		/// the vertex state.
		/// </summary>
		public virtual void  copyDataAttributesFrom(IDataGraphVertex otherDataGraphVertex)
		{
			if (this.GetType() == otherDataGraphVertex.GetType())
				dataCollection = (com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollection) otherDataGraphVertex.DataCollection.copy();
			else
				throw new com.rational.rose.dm.core.collaboration.model.core.data.storage.DataStorageShapeMismatchException();
		}
		
		/// <summary>
		/// With UPDATE_STATE the value is written only when it differs from the stored one, and the
		/// difference marks the vertex Modified first. Any other mode writes without touching the
		/// state. Example: an Initial vertex set from "a" to "b" with UPDATE_STATE becomes Modified
		/// and stores "b".
		/// </summary>
		public virtual void  setStringData(System.String identifierPositionName, System.String stringValue, sbyte updateState)
		{
			if (updateState == IDataGraphVertex_Fields.UPDATE_STATE)
			{
				if (stateChanged(getStringData(identifierPositionName), stringValue))
					((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setString(identifierPositionName, stringValue);
			}
			else
				((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setString(identifierPositionName, stringValue);
			// INITIALIZE_VALUE writes count as the starting value, and an Added vertex has no
			// earlier value to compare with, so in both cases the change info is cleared and
			// hasDataChanged stays false.
			if (updateState == IDataGraphVertex_Fields.INITIALIZE_VALUE || Added)
				dataCollection.resetChangeInfo();
		}
		
		public virtual System.String getStringData(System.String identifierPositionName)
		{
			return ((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).getString(identifierPositionName);
		}
		
		/// <summary>
		/// Same write and change-info rules as setStringData, compared as sbyte values.
		/// </summary>
		public virtual void  setByteData(System.String identifierPositionName, sbyte byteValue, sbyte updateState)
		{
			if (updateState == IDataGraphVertex_Fields.UPDATE_STATE)
			{
				if (stateChanged(getByteData(identifierPositionName), byteValue))
					((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setByte(identifierPositionName, byteValue);
			}
			else
				((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setByte(identifierPositionName, byteValue);
			if (updateState == IDataGraphVertex_Fields.INITIALIZE_VALUE || Added)
				dataCollection.resetChangeInfo();
		}
		
		public virtual sbyte getByteData(System.String identifierPositionName)
		{
			return ((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).getByte(identifierPositionName);
		}
		
		/// <summary>
		/// Same write and change-info rules as setStringData, compared as int values.
		/// </summary>
		public virtual void  setIntegerData(System.String identifierPositionName, int integerValue, sbyte updateState)
		{
			if (updateState == IDataGraphVertex_Fields.UPDATE_STATE)
			{
				if (stateChanged(getIntegerData(identifierPositionName), integerValue))
					((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setInteger(identifierPositionName, integerValue);
			}
			else
				((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setInteger(identifierPositionName, integerValue);
			if (updateState == IDataGraphVertex_Fields.INITIALIZE_VALUE || Added)
				dataCollection.resetChangeInfo();
		}
		
		public virtual int getIntegerData(System.String identifierPositionName)
		{
			return ((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).getInteger(identifierPositionName);
		}
		
		/// <summary>
		/// Same write and change-info rules as setStringData, compared as bool values.
		/// </summary>
		public virtual void  setBooleanData(System.String identifierPositionName, bool booleanValue, sbyte updateState)
		{
			if (updateState == IDataGraphVertex_Fields.UPDATE_STATE)
			{
				if (stateChanged(getBooleanData(identifierPositionName), booleanValue))
					((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setBoolean(identifierPositionName, booleanValue);
			}
			else
				((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).setBoolean(identifierPositionName, booleanValue);
			if (updateState == IDataGraphVertex_Fields.INITIALIZE_VALUE || Added)
				dataCollection.resetChangeInfo();
		}
		
		public virtual bool getBooleanData(System.String identifierPositionName)
		{
			return ((com.rational.rose.dm.core.collaboration.model.core.data.storage.ITypedNamedStorageAccess) dataCollection).getBoolean(identifierPositionName);
		}
		
		/// <summary>
		/// Double dispatch: hands this vertex to the visitor so that visitor code runs in the
		/// traversal order set by the vehicles.
		/// </summary>
		public virtual void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor dataGraphVisitor)
		{
			dataGraphVisitor.visit(this);
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Each vehicle takes a new marker from the data graph when it is built. Marks are not cleared
	/// by the traversal, so a second startTraversal with the same vehicle skips vertices that are
	/// already marked.
	/// </summary>
	public class DepthFirstDataGraphVehicle : IDataGraphVehicle
	{
		virtual protected internal Marker Marker
		{
			get
			{
				return depthFirstMarker;
			}
			
		}
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor preOrderVisitor;
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor postOrderVisitor;
		private Marker depthFirstMarker;
		
		public DepthFirstDataGraphVehicle(IDataGraph dataGraph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor preOrderVisitor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor postOrderVisitor)
		{
			this.preOrderVisitor = preOrderVisitor;
			this.postOrderVisitor = postOrderVisitor;
			depthFirstMarker = dataGraph.NewMarker;
		}
		
		public virtual void  startTraversal(IDataGraphVertex dataGraphVertex)
		{
			travelToVertex(dataGraphVertex);
		}
		
		/// <summary>
		/// Marking before the visits is what ends cycles: a vertex reached again through a back
		/// edge returns at once. Recursion depth grows with the length of the path walked.
		/// </summary>
		protected internal virtual void  travelToVertex(IDataGraphVertex dataGraphVertex)
		{
			if (dataGraphVertex.isMarkSet(Marker))
				return ;
			dataGraphVertex.Mark = Marker;
			((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor) dataGraphVertex).accept(preOrderVisitor);
			// Recurses into every directed neighbour between the pre-order and post-order visits,
			// so a post-order visit comes after the visits of all vertices reachable from it that
			// were not marked yet.
			dataGraphVertex.enumerateAdjacentDirectedGraphVertexSet(new AnonymousClassIDirectedGraphVertexConsumer(this));
			((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor) dataGraphVertex).accept(postOrderVisitor);
		}
		
		private class AnonymousClassIDirectedGraphVertexConsumer : IDirectedGraphVertexConsumer
		{
			public virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex adjacentDirectedGraphVertex)
			{
				Enclosing_Instance.travelToVertex((IDataGraphVertex) adjacentDirectedGraphVertex);
			}
			
			public AnonymousClassIDirectedGraphVertexConsumer(DepthFirstDataGraphVehicle enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DepthFirstDataGraphVehicle enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private DepthFirstDataGraphVehicle enclosingInstance;
			public DepthFirstDataGraphVehicle Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Same depth-first scheme as DepthFirstDataGraphVehicle, but over IGraph vertices and their
	/// adjacent vertex sets, with plain graph visitors.
	/// </summary>
	public class DepthFirstGraphVehicle : IGraphVehicle
	{
		virtual protected internal Marker Marker
		{
			get
			{
				return depthFirstMarker;
			}
			
		}
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor preOrderVisitor;
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor postOrderVisitor;
		private Marker depthFirstMarker;
		
		public DepthFirstGraphVehicle(IGraph graph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor preOrderVisitor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor postOrderVisitor)
		{
			this.preOrderVisitor = preOrderVisitor;
			this.postOrderVisitor = postOrderVisitor;
			depthFirstMarker = graph.NewMarker;
		}
		
		public virtual void  startTraversal(IGraphVertex graphVertex)
		{
			travelToVertex(graphVertex);
		}
		
		/// <summary>
		/// The mark is set before any visit so that cycles stop at an already marked vertex; the
		/// pre-order visitor runs, then neighbours, then the post-order visitor.
		/// </summary>
		protected internal virtual void  travelToVertex(IGraphVertex graphVertex)
		{
			if (graphVertex.isMarkSet(Marker))
				return ;
			graphVertex.Mark = Marker;
			graphVertex.accept(preOrderVisitor);
			graphVertex.enumerateAdjacentGraphVertexSet(new AnonymousClassIGraphVertexConsumer(this));
			graphVertex.accept(postOrderVisitor);
		}
		
		private class AnonymousClassIGraphVertexConsumer : IGraphVertexConsumer
		{
			public virtual void  consumeGraphVertex(IGraphVertex adjacentGraphVertex)
			{
				Enclosing_Instance.travelToVertex(adjacentGraphVertex);
			}
			
			public AnonymousClassIGraphVertexConsumer(DepthFirstGraphVehicle enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DepthFirstGraphVehicle enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private DepthFirstGraphVehicle enclosingInstance;
			public DepthFirstGraphVehicle Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Gives the base a pre-order visitor that does nothing, so only the caller's visitor runs,
	/// once for each vertex after its neighbours.
	/// </summary>
	public class DepthFirstPostOrderDataGraphVehicle:DepthFirstDataGraphVehicle
	{
		public DepthFirstPostOrderDataGraphVehicle(IDataGraph dataGraph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor postOrderVisitor):base(dataGraph, new AnonymousClassIDataGraphVisitor(), postOrderVisitor)
		{
		}
		
		private class AnonymousClassIDataGraphVisitor : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor
		{
			public virtual void  visit(IDataGraphVertex dataGraphVertex)
			{
			}
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Post-order only: the pre-order slot gets a visitor with an empty visit.
	/// </summary>
	public class DepthFirstPostOrderGraphVehicle:DepthFirstGraphVehicle
	{
		public DepthFirstPostOrderGraphVehicle(IGraph graph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor postOrderVisitor):base(graph, new AnonymousClassIGraphVisitor(), postOrderVisitor)
		{
		}
		
		private class AnonymousClassIGraphVisitor : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor
		{
			public virtual void  visit(IGraphVertex graphVertex)
			{
			}
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Gives the base a post-order visitor that does nothing, so only the caller's visitor runs,
	/// once for each vertex before its neighbours.
	/// </summary>
	public class DepthFirstPreOrderDataGraphVehicle:DepthFirstDataGraphVehicle
	{
		public DepthFirstPreOrderDataGraphVehicle(IDataGraph dataGraph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor preOrderVisitor):base(dataGraph, preOrderVisitor, new AnonymousClassIDataGraphVisitor())
		{
		}
		
		private class AnonymousClassIDataGraphVisitor : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor
		{
			public virtual void  visit(IDataGraphVertex dataGraphVertex)
			{
			}
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Pre-order only: the post-order slot gets a visitor with an empty visit.
	/// </summary>
	public class DepthFirstPreOrderGraphVehicle:DepthFirstGraphVehicle
	{
		public DepthFirstPreOrderGraphVehicle(IGraph graph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor preOrderVisitor):base(graph, preOrderVisitor, new AnonymousClassIGraphVisitor())
		{
		}
		
		private class AnonymousClassIGraphVisitor : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor
		{
			public virtual void  visit(IGraphVertex graphVertex)
			{
			}
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Edge between an ordered pair of vertices that registers itself in its graph's edge set when
	/// built; remove() detaches it from both end vertices and from that set.
	/// </summary>
	internal class GraphEdge : IGraphEdge
	{
		virtual public GraphEdgeValue GraphEdgeValue
		{
			get
			{
				return graphEdgeValue;
			}
			
			set
			{
				graphEdgeValue = value;
			}
			
		}
		internal Graph owningGraph;
		internal GraphVertexPair owningGraphVertexPair;
		internal GraphEdgeValue graphEdgeValue;
		
		internal GraphEdge(Graph owningGraph, GraphVertex referenceGraphVertex, GraphVertex relatedGraphVertex)
		{
			this.owningGraph = owningGraph;
			owningGraphVertexPair = createInitialOwningGraphVertexPair(referenceGraphVertex, relatedGraphVertex);
			graphEdgeValue = createInitialGraphEdgeValue();
			// The constructor adds the edge only to the graph's edge set; these lines do not add
			// it to the vertices.
			owningGraph.graphEdgeSet.addElement(this);
		}
		
		private GraphVertexPair createInitialOwningGraphVertexPair(GraphVertex referenceGraphVertex, GraphVertex relatedGraphVertex)
		{
			return new GraphVertexPair(referenceGraphVertex, relatedGraphVertex);
		}
		
		private GraphEdgeValue createInitialGraphEdgeValue()
		{
			return new GraphEdgeValue();
		}
		
		/// <summary>
		/// The order matters and vertices are compared by reference: an edge built from (a, b)
		/// joins (a, b) but not (b, a).
		/// </summary>
		public virtual bool joins(IGraphVertex referenceGraphVertex, IGraphVertex relatedGraphVertex)
		{
			return (referenceGraphVertex == owningGraphVertexPair.referenceGraphVertex) && (relatedGraphVertex == owningGraphVertexPair.relatedGraphVertex);
		}
		
		public virtual void  remove()
		{
			owningGraphVertexPair.referenceGraphVertex.removeGraphEdge(this);
			owningGraphVertexPair.relatedGraphVertex.removeGraphEdge(this);
			owningGraph.graphEdgeSet.removeElement(this);
		}
		
		/// <summary>
		/// Gives the far end as seen from the calling vertex; a vertex that is not an end of this
		/// edge gets a GraphUncheckedException.
		/// </summary>
		public virtual GraphVertex getJoinedVertex(IGraphVertex callingGraphVertex)
		{
			return owningGraphVertexPair.joinedVertex(callingGraphVertex);
		}
		
		public override System.String ToString()
		{
			return owningGraphVertexPair.ToString();
		}
		
		private GraphUncheckedException createGraphUncheckedException()
		{
			return new GraphUncheckedException();
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	internal abstract class GraphComponent
	{
		protected GraphComponent()
		{
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Vector of edges; enumerate reads Count on every step, so edges the consumer adds during
	/// enumeration are visited too.
	/// </summary>
	internal class GraphEdgeSet : com.rational.rose.dm.util.collections.AbstractVector, IGraphEdgeSetEnumerable
	{
		internal virtual void addElement(GraphEdge graphEdge)
		{
			vector.Add(graphEdge);
		}
		
		internal virtual bool removeElement(GraphEdge graphEdge)
		{
			// Returns whatever SupportClass.VectorRemoveElement reports for removing this edge.
			return SupportClass.VectorRemoveElement(vector, graphEdge);
		}
		
		public virtual void  enumerate(IGraphEdgeConsumer graphEdgeConsumer)
		{
			for (int index = 0; index < vector.Count; index++)
				graphEdgeConsumer.consumeGraphEdge((GraphEdge) vector[index]);
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Integer value on an edge, 0 unless given in the constructor or set later.
	/// </summary>
	public class GraphEdgeValue
	{
		public virtual int EdgeValue
		{
			get
			{
				return edgeValue;
			}
			
			set
			{
				edgeValue = value;
			}
			
		}
		internal int edgeValue;
		
		public GraphEdgeValue()
		{
			edgeValue = 0;
		}
		
		public GraphEdgeValue(int edgeValue)
		{
			this.edgeValue = edgeValue;
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	using System;
	
	/// <summary>
	/// createGraphConfiguration builds a new GraphConfigurationFactory on each call and hands it
	/// the seed.
	/// </summary>
	public abstract class GraphFactory
	{
		protected internal virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfiguration createGraphConfiguration(com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.GraphConfigurationFactory().createGraphConfiguration(transitoryModelStoreSeed);
		}
		protected GraphFactory()
		{
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	using System;
	
	internal class GraphUncheckedException:System.SystemException
	{
		internal GraphUncheckedException()
		{
		}
		
		internal GraphUncheckedException(System.String detailedMessage):base(detailedMessage)
		{
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Ordered pair of the edge's two vertices. joinedVertex checks the reference end first, so for
	/// a self-loop (a, a) it returns a, the related end.
	/// </summary>
	internal class GraphVertexPair
	{
		internal GraphVertex referenceGraphVertex;
		internal GraphVertex relatedGraphVertex;
		
		internal GraphVertexPair(GraphVertex referenceGraphVertex, GraphVertex relatedGraphVertex)
		{
			this.referenceGraphVertex = referenceGraphVertex;
			this.relatedGraphVertex = relatedGraphVertex;
		}
		
		internal virtual GraphVertex joinedVertex(IGraphVertex callingGraphVertex)
		{
			if (callingGraphVertex == referenceGraphVertex)
				return relatedGraphVertex;
			else if (callingGraphVertex == relatedGraphVertex)
				return referenceGraphVertex;
			else
				throw createGraphUncheckedException();
		}
		
		public override System.String ToString()
		{
			return base.ToString() + ": " + referenceGraphVertex + ", " + relatedGraphVertex;
		}
		
		private GraphUncheckedException createGraphUncheckedException()
		{
			return new GraphUncheckedException();
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	internal class GraphVertexSet : com.rational.rose.dm.util.collections.AbstractVector, IGraphVertexSetEnumerable
	{
		internal virtual void  addElement(GraphVertex graphVertex)
		{
			vector.Add(graphVertex);
		}
		
		internal virtual bool removeElement(GraphVertex graphVertex)
		{
			return SupportClass.VectorRemoveElement(vector, graphVertex);
		}
		
		public virtual void  enumerate(IGraphVertexConsumer graphVertexConsumer)
		{
			for (int index = 0; index < vector.Count; index++)
				graphVertexConsumer.consumeGraphVertex((GraphVertex) vector[index]);
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Modes for DataGraphVertex set*Data: UPDATE_STATE compares and can mark Modified,
	/// INITIALIZE_VALUE writes and clears change info, and IGNORE_STATE just writes.
	/// </summary>
	public struct IDataGraphVertex_Fields
	{
		public static readonly sbyte IGNORE_STATE = 0;
		public static readonly sbyte UPDATE_STATE = 1;
		public static readonly sbyte INITIALIZE_VALUE = 2;
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public struct IDirectedGraphVertex_Fields
	{
		public static readonly sbyte IN_DIRECTION = 0;
		public static readonly sbyte OUT_DIRECTION = 1;
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Wraps the index that MarkerSet uses as a bit position.
	/// </summary>
	public class Marker : IMarker
	{
		virtual internal int Value
		{
			get
			{
				return value_Renamed;
			}
			
		}
		private int value_Renamed;
		
		internal Marker(int value_Renamed)
		{
			this.value_Renamed = value_Renamed;
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Hands out markers with consecutive indices starting from 0, so each caller gets its own bit;
	/// the first call returns index 0 and the next returns 1.
	/// </summary>
	internal class MarkerManager : IMarkerManager
	{
		public virtual Marker NewMarker
		{
			get
			{
				// Increments first and returns the old value, so the index given out is the one
				// before the increment.
				unusedMarkerIndex++;
				return new Marker(unusedMarkerIndex - 1);
			}
			
		}
		private int unusedMarkerIndex;
		
		internal MarkerManager()
		{
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	using System;
	
	/// <summary>
	/// Bit per marker index; a marker is set when its bit is true.
	/// </summary>
	internal class MarkerSet : IMarkerSet
	{
		public virtual Marker Mark
		{
			set
			{
				// Grows the array to just cover the index, with the new bits false; for example,
				// marker 70 on a 64-bit array makes the length 71 and then sets bit 70.
				if (value.Value >= this.markerBitSet.Length)
					this.markerBitSet.Length = value.Value + 1;
				this.markerBitSet.Set(value.Value, true);
			}
			
		}
		private System.Collections.BitArray markerBitSet;
		
		/// <summary>
		/// Markers start with room for indices 0 to 63. Setting a higher index grows the bit set,
		/// and testing an index beyond its length reads as unset.
		/// </summary>
		internal MarkerSet()
		{
			// The initial number of markers that we are supporting.  Currently this is set to 64
			markerBitSet = new System.Collections.BitArray(64);
		}
		
		/// <summary>
		/// An index beyond the array is treated as unset, so markers above the current length read
		/// false without growing the array.
		/// </summary>
		public virtual bool isMarkSet(Marker marker)
		{
			return marker.Value < markerBitSet.Length && markerBitSet.Get(marker.Value);
		}
		
		/// <summary>
		/// An index beyond the array is already unset, so nothing is done.
		/// </summary>
		public virtual void  clearMark(Marker marker)
		{
			if (marker.Value < markerBitSet.Length)
				markerBitSet.Set(marker.Value,false);
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	/// <summary>
	/// Creates a StatePool in its constructor and keeps it in statePool for subclasses.
	/// </summary>
	public abstract class StateGraphFactory:GraphFactory
	{
		public StateGraphFactory()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			statePool = createStatePool();
		}
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IStatePool statePool;
		
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IStatePool createStatePool()
		{
			return new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.StatePool();
		}
	}
}
