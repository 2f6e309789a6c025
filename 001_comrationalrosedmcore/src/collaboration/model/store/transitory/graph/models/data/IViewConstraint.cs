namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A view constraint ties one view column to the source columns its expression depends on.
	/// </summary>
	public interface IViewConstraint : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		// Gets the columns that the view constraint manages in the view constraint.
		// The columns are enumerated using the Consumer/Enumerable pattern to avoid garbage collection.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn[] OwningColumns
		{
			get;
		}
		/// <summary>
		/// This is the one view column the constraint belongs to, as opposed to the source columns
		/// in OwningColumns.
		/// </summary>
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn ViewColumn
		{
			get;
		}

		// Gets the helper method that returns the data model.
		DataModel getDataModel();

		// This method clears all dependency links from the view constraint instance.  This method is useful before beginning to build
		// the view constraint.
		void clearViewConstraintColumnList();

		// Indicates whether the view column has an owning column or not.
		bool containtsOwningColumn(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column);

		// Enumerates all of the View Dependencies in this view constraint.
		void enumerateAllViewDepdendencies(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer dependencyConsumer);

		// Enumerates the View Depedency links of this view constraint.
		void enumerateViewDepedencies(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer dependencyConsumer);

		// Enumerates the Owning Columns of this view constraint.
		void enumerateOwningColumns(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer columnConsumer);

		// Test to see if the ViewConstraint has an Implicit View Dependency.
		bool belongsToImplicitViewDependency(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency implicitViewDependency);

		// Removes the column from the View Constraint.
		// If the ViewConstraint has no dependencies at all then it should be removed.
		void removeFromViewConstraint(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn owningColumnInterface);
	}
}
