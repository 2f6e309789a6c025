namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A view column is a column that can also depend, through correlation names, on columns of the
	/// view's source tables.
	/// </summary>
	public interface IViewColumn : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		// There should only be one View Constraint owner, however, because the edges are directional
		// View Columns can have ownership trends by tables and other entities which should not be possible.
		// This defines which View Constraint is the "real" one and is necessary during View (tested and worked on the meta-model (not data model) as the proper way to do this) View Constraint dependencies
		// to impelement the method defined in the interface.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraint ViewConstraint
		{
			// Directed edges can attach a view column to several owners, so this picks out the
			// single view constraint that actually owns it.
			get;
		}
		// Adds a dependency to a - via correlation name - source tables' columns (and other objects) for expressions
		// - again all based on dependency relationship.
		// Adds an implicit view dependency as depends on.  This is generally used in
		// conjunction with a view constraint having an invariant condition such as ID = 3
		void addDependingColumn(string correlationName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column);

		// adds an array of columns to this column - such that the multiple columns can depend on
		// the client.  This is used when view constraints consist of multiple columns (this should not happen
		// but its possible especially in the generic case).
		void addDependingColumns(string correlationName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn[] column);

		// Tests to see if the view has a view constraint in it.
		bool containsViewConstraint();
	}
}
