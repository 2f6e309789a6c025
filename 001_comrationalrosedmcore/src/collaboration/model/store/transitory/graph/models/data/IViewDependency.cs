namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A view dependency links a view, always the client, to a supplier entity; it is either
	/// implicit, coming from parsing, or explicit.
	/// </summary>
	public interface IViewDependency : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		// indicates whether this view dependecy is an explicit (as device dependency on tablespace) or
		// implicit view dependency object as an implicit dependency is 'dependent' upon the underlying
		// data object schema itnerpretation of the view.
		bool ImplicitViewDependency
		{
			// When this is true the dependency comes from the view's SQL, so reparsing or
			// removeAllImplicitViewDependencies can discard it.
			get;
		}

		// gets the client of the view dependency relationship.  This is always the view.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView Client
		{
			get;
		}


		// indicates whether this dependency is an explicit view dependency (physical view deptendency)
		// or a implicit view dependency (a view's view of the underlying view constraint)
		bool isExplicitViewDependency();
		// this command removes the dependency from the data graph.
		void removeFromOwner();

		// a helper method for transferring state perhaps not direct supertype related.
		void transferState(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency dependency);
		// returns the supplier.  The view is the client always.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity getSupplier();
	}
}
