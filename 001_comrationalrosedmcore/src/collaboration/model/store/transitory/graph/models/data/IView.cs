namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A view is a schema-owned entity and also a vertex in the data, state and directed graphs, so
	/// it takes part in every visitor pass and state walk those graphs run.
	/// </summary>
	public interface IView : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchemaOwnedObject,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IPackageRootableObject,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor,
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IOwningPackageCreator
	{
		/// <summary>
		/// Each element is a column created through one of the addColumn overloads below.
		/// </summary>
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn[] ViewColumns
		{
			// The array is a snapshot of the view's columns, so adding or removing columns does
			// not change an array already returned.
			get;
		}

		// get's the view constraint
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraint[] ViewConstraints
		{
			get;
		}

		// Gets the sql statement of the view.
		//Sets the sql statement of the view and parses. returns old value
		string SQLStatement
		{
			// Setting the statement also parses it, so the view's columns, joins and dependencies
			// are rebuilt from the new text.
			set;
			get;
		}

		// Gets if the view in updateable
		// Sets the view as updateable. returns old value
		bool Updateable
		{
			set;
			get;
		}

		// helper method
		bool NotUpdateable
		{
			get;
		}

		// Gets the view's check option code.
		// NO CHECK OPTION = 0
		// CASCADE = 1
		// LOCAL = 2
		// Sets the view as a check option code. returns old valyue
		sbyte CheckOption
		{
			// Valid codes are 0 for no check option, 1 for cascade and 2 for local; no other value
			// is listed.
			set;
			get;
		}

		// Gets if the view in a snapshot.
		// Sets the view as a snapshot. returns old value
		bool SnapShot
		{
			set;
			get;
		}

		// helper method.
		bool NotSnapShot
		{
			get;
		}

		// Gets the where clause on the view
		// Sets the view's where clause. returns old value
		string WhereClause
		{
			set;
			get;
		}

		// Gets if the view is a distinct view of not.
		// Sets the view as a distinct view or not.  returns old value.
		bool Distinct
		{
			set;
			get;
		}

		// helper method
		bool NotDistinct
		{
			// This is always the negation of Distinct and exists so callers need not write the
			// negation themselves.
			get;
		}

		// this method is invoked when an explicit dependency is being defined.
		// This method will test to see if the supplier of the explicit dependency is an entity
		// such as a table or a view that is "end-bound" to this view.  If this is not the case then
		// null is returns; otherwise the end-bound implicit dependency is inactivated and returned to the caller.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency attemptImplicitViewDepdendencyPromotion(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency implicitViewDependency);

		// Adds a new View Column to the view.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn();

		// Creates a new View Column with a name.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn(string columnName);

		// Creates a new View Column with a name and an expression.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn(string viewColumnName, string expression);

		// Adds a new View Column owned by, but not in, a View Constraint.
		// Also associates the column with a unique identity token that will
		// be used for the expression.
		// The View Column does not figure into the View Constraint's validation of the view.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn(string columnName, com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity uniqueIdentity);

		// Creates a new View Column with an owning Column
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn owningColumn);

		// Creates a new View Column with an owning Columns
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn[] owningColumns);

		// Creates a new View Column with a name, an owning Column.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn(string columnName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn owningColumn);

		// Creates a new View Column with a name, an owning Columns.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn addColumn(string columnName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn[] owningColumns);

		// adds an implicit view depenency - must have a correlation name on it.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency addImplicitViewDependencyTo(string schemaName, string entityName);

		// adds an implicit view dependency - use this method when the client has the supplier object.
		// with this method the correlation name is always created.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency addImplicitViewDependencyTo(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity relatedEntity);

		// adds an implciit view depenency - this method should be invoked when the client has the UID of the entity already in memmory.
		// for the engines of DM the UIDs are safely the same but across seperate DMs they can be different.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency addImplicitViewDependencyTo(com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity uniqueIdentity, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity supplier);

		// adds an implict view dependency with a user defined name
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency addImplicitViewDependencyTo(string dependencyName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity supplier);

		// adds an implict view depenedncy with a user defined name - and needs to have a unique identity on it.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency addImplicitViewDependencyTo(string dependencyName, com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity uniqueIdentity, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity supplier);

		// Adds a new Join to the View.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin addJoin();

		// Adds a new Join to the View with the a new join name.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin addJoin(string joinName);

		// Adds a new Join to the View with the a new joinName and a UID.
		// If one does not exist in the hash table the join is created and added.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin addJoin(string joinName, com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity uniqueIdentity);

		// Creates an Implicit View Dependency Name.
		string createImplicitViewDependencyName();

		// tests to see if an implicit view dependency by a specific name exists.
		bool containsImplicitViewDependency(string implicitViewDependencyName);

		/// <summary>
		/// This is the explicit counterpart of containsImplicitViewDependency and looks the
		/// dependency up by name.
		/// </summary>
		bool containsExplicitViewDependency(string explicitViewDependencyName);

		// Tests to see if the view constraint has any Implicit Dependencies in it.
		bool containsViewConstraint();

		// Tests to see if the view has ViewConstraint in it and if it belongs to the passed in Implicit Dependency.
		bool containsViewConstraintBelongsToImplicitViewDependency(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency implicitViewDependency);

		// Tests to see if the a Join by a certain joinName exists.  If it does it returns true, false otherwise.
		bool containsJoin(string joinName);

		// Enumerates all the Implicit View Dependencyies.  ie Go through all of the implicit dependency objects in the view.
		void enumerateImplicitViewDependencies(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer dependencyConsumer);

		// Enumerates all the Explicit View Dependencyas.
		void enumerateExplicitViewDependencies(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer dependencyConsumer);

		// Enumerates all the Joins.
		void enumerateJoins(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoinConsumer joinConsumer);

		// This method is used when a ViewConstraint gets a ColumnReference (via an explicit view dependency)
		// by TableConstraints maintaining TableColumns (via implicit column dependecies).
		// The only way the ViewConstraint gets implicit dependencies is when the view
		// is parsed.  So in the context of the view I look for a matching implicit
		// dependency whose correlation name is the same passed into this method.
		// If I find the implicit dependency, then I have the real bounded entity
		// and I can pass back to the client to attach to the ViewColumn.
		// If I don't, then the SQL is wrong.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency getImplicitViewDependency(string implicitViewDependencyName);

		// this method goes through all of the explicit view dependencies in the view and returns the one with the same correlation name.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IExplicitViewDependency getExplicitViewDependency(string correlationName);

		// Removes all of the ViewColumns and all of the Implicit Dependencies from the View.
		void removeAllTheColumnsAndImplicitViewDependencies();

		// Removes all of the Implicit Dependencies from the View.
		void removeAllImplicitViewDependencies();

		// Removes the Implicit Dependency from the View that matches the Correlation Name.
		// If it finds it, it returns the Implicit Dependency for the client to do some processing
		// against the ViewConstraint that might also contain it.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency removeImplicitViewDependency(string implicitViewDependencyName);

		// Removes the implicit view dependency to a a certain entity.
		void removeImplicitViewDependencyfrom(string entityName);

		// Fetches Join by a name and then removes it from the JoinTable.
		// If its found it it will break the relationship between the Join and its Columns.
		// Returns the found join, if it not found returns null.
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin removeJoin(string joinName);

		// a thing in the hash.table of joint and it calls jointInterface.rename() for every element
		// in the hash table.
		string rename();

		// This method causes view SQL statement to be built based on the View Constraints
		// set for the view and the columns and joins defined for the view.
		void buildSQLStatement();
		// This method causes the sql statement for a view to be parsed
		// and the View to reconstruct the columns, correlation names (defined tables in query used in the view),
		// joins, and expressions which make the view's view constraint - basically a dependency links between the view
		// and the source tables for expressions, column, joins and on and on.
		void parseSQLStatement();
		// This validates the syntax of the sql statement string in generic sense.  This method
		// does not parse or find source tables.
		bool isSQLStatementValid(string sqlStatement);

		// This method defines whether a ViewConstraint should contain multiple sequence columns.
		// If true, it is desired to have multiple sequence columns in the ViewConstraint.
		// Otherwise, the ViewConstraint should only contain one following the "first found" rule.
		bool isSqlStatementDecomposeable();
		/// <summary>
		/// Sets whether a view constraint may hold several sequence columns; false keeps only the
		/// first one found.
		/// </summary>
		bool setSqlStatementDecomposeable(bool isSqlStatementDecomposeable);

		// Sets this view to be updatable.
		void setAsUpdateable();
		/// <summary>
		/// This is the method form of Updateable = false; the remaining setAs methods pair the same
		/// way with SnapShot and Distinct.
		/// </summary>
		void setAsNotUpdateable();
		void setAsSnapShot();
		void setAsNotSnapShot();
		void setAsDistinct();
		void setAsNotDistinct();
	}
}
