/*
 * Stores a database view as a vertex of the transitory data-model graph. Its SQL text, where
 * clause, check option and three flags live in a six-field data shape built once for the class.
 * Columns and triggers go into collections inherited from the base, while implicit view
 * dependencies and joins go into maps declared here. Every add method hands its map a small
 * factory, and the map uses it to call back into one of the view's private create methods, which
 * build the vertex with this view as its owner. Explicit dependencies are never stored here; they
 * are gathered on demand from the view constraints of the current columns. parseSQLStatement
 * clears the view and lets the owning database's DDL parser refill it, while buildSQLStatement
 * goes the other way through that database's script builder.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System.Collections;
	using com.rational.rose.dm.core.collaboration.model.core.data.storage;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
	using com.rational.rose.dm.core.feature.services.engineering.language.builders;
	using com.rational.rose.dm.core.feature.services.engineering.language.parser;
	using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;

	/// <summary>
	/// A view of a schema. Its columns are view columns, each of which may carry a view constraint
	/// naming the source columns it is derived from. The view owns its implicit view dependencies
	/// (one per correlation name of its FROM list) and its joins; explicit view dependencies are
	/// owned by the view constraints and are found through the columns. The SQL statement is kept
	/// as data; parsing it rebuilds columns and dependencies, building it writes it from them.
	/// </summary>
	internal class View : Entity, IView
	{
		/// <summary>
		/// Each key is defined with its data type in the static constructor and is passed by every
		/// getter and setter below, so the constant and the shape definition must stay in step.
		/// </summary>
		private const string VIEW_SQL_STATEMENT = "SQLStatement";
		private const string VIEW_WHERE_CLAUSE = "whereClause";
		private const string VIEW_CHECK_OPTION = "checkOption";
		private const string VIEW_IS_UPDATEABLE = "isUpdateable";
		private const string VIEW_IS_SNAPSHOT = "isSnapShot";
		private const string VIEW_IS_DISTINCT = "isDistinct";

		/// <summary>
		/// Shared by every view: built once in the static constructor and handed to the base
		/// constructor, so all instances carry the same six fields.
		/// </summary>
		private static IOrderedNamedDataCollectionShape viewShape;

		/// <summary>
		/// Keyed by dependency name, which is the correlation name the view's SQL uses for the
		/// supplier.
		/// </summary>
		private ViewDependencyHashMap implicitViewDependencies;
		private JoinHashMap joins;
		/// <summary>
		/// Kept as a plain field outside the data shape, so changing it goes through none of the
		/// data-store setters; it starts true and is set to false here only when parseSQLStatement
		/// catches a ParseException.
		/// </summary>
		private bool sqlStatementDecomposeable = true;

		static View()
		{
			// The argument matches the number of defineShape calls that follow.
			viewShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(6);
			// The same shape object, reached through its designer interface so its fields can be
			// defined.
			IOrderedNamedDataCollectionShapeDesigner viewShapeDesigner = viewShape;
			viewShapeDesigner.defineShape(VIEW_SQL_STATEMENT, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
			viewShapeDesigner.defineShape(VIEW_WHERE_CLAUSE, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
			// Stored as a byte field and exposed as the sbyte CheckOption property.
			viewShapeDesigner.defineShape(VIEW_CHECK_OPTION, IOrderedDataCollection_Fields.BYTE_DATA_TYPE);
			viewShapeDesigner.defineShape(VIEW_IS_UPDATEABLE, IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE);
			viewShapeDesigner.defineShape(VIEW_IS_SNAPSHOT, IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE);
			viewShapeDesigner.defineShape(VIEW_IS_DISTINCT, IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE);
		}

		/// <summary>
		/// The statement and the where clause start empty, written as initial values.
		/// </summary>
		internal View(System.String viewName, IUniqueIdentity uniqueIdentity, Schema owningSchema) : base(viewName, uniqueIdentity, owningSchema, viewShape)
		{
			// Both maps are created before any data is written, so the view's collections exist as
			// soon as construction ends.
			implicitViewDependencies = new ViewDependencyHashMap();
			joins = new JoinHashMap();
			// Written in INITIALIZE_VALUE mode rather than the UPDATE_STATE mode used by the
			// property setters; only the two strings get initial values here, and the check option
			// and the three flags are not written in the constructor.
			setStringData(VIEW_SQL_STATEMENT, "", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setStringData(VIEW_WHERE_CLAUSE, "", IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		// Data attributes

		public virtual System.String SQLStatement
		{
			get
			{
				return getStringData(VIEW_SQL_STATEMENT);
			}
			set
			{
				// Setting the text does not reparse it; columns and dependencies change only when
				// parseSQLStatement is called.
				setStringData(VIEW_SQL_STATEMENT, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual System.String WhereClause
		{
			get
			{
				return getStringData(VIEW_WHERE_CLAUSE);
			}
			set
			{
				setStringData(VIEW_WHERE_CLAUSE, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual sbyte CheckOption
		{
			get
			{
				return getByteData(VIEW_CHECK_OPTION);
			}
			set
			{
				setByteData(VIEW_CHECK_OPTION, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual bool Updateable
		{
			get
			{
				return getBooleanData(VIEW_IS_UPDATEABLE);
			}
			set
			{
				setBooleanData(VIEW_IS_UPDATEABLE, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		/// <summary>
		/// Derived from Updateable and has no storage of its own; NotSnapShot and NotDistinct
		/// follow the same pattern.
		/// </summary>
		public virtual bool NotUpdateable
		{
			get
			{
				return !Updateable;
			}
		}

		public virtual bool SnapShot
		{
			get
			{
				return getBooleanData(VIEW_IS_SNAPSHOT);
			}
			set
			{
				setBooleanData(VIEW_IS_SNAPSHOT, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual bool NotSnapShot
		{
			get
			{
				return !SnapShot;
			}
		}

		public virtual bool Distinct
		{
			get
			{
				return getBooleanData(VIEW_IS_DISTINCT);
			}
			set
			{
				setBooleanData(VIEW_IS_DISTINCT, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual bool NotDistinct
		{
			get
			{
				return !Distinct;
			}
		}

		/// <summary>
		/// Convenience forms of the property setters; each one writes through UPDATE_STATE like the
		/// setter it calls.
		/// </summary>
		public virtual void  setAsUpdateable()
		{
			Updateable = true;
		}

		public virtual void  setAsNotUpdateable()
		{
			Updateable = false;
		}

		public virtual void  setAsSnapShot()
		{
			SnapShot = true;
		}

		public virtual void  setAsNotSnapShot()
		{
			SnapShot = false;
		}

		public virtual void  setAsDistinct()
		{
			Distinct = true;
		}

		public virtual void  setAsNotDistinct()
		{
			Distinct = false;
		}

		// Entity

		public override bool canChangeNameTo(System.String newName)
		{
			// The new name is checked against every entity the owning schema reports as contained,
			// not only its views.
			return !owningSchema.containsEntity(newName);
		}

		public override void  nameChange(System.String originalName, System.String newName)
		{
			// Reports the rename to the owning schema through viewNameChange.
			owningSchema.viewNameChange(originalName, newName);
		}

		public override void  removeFromSchema()
		{
			owningSchema.removeView(getName());
		}

		public override bool isTable()
		{
			return false;
		}

		public override bool isView()
		{
			return true;
		}

		public override System.String[] queryAvailableConstraintTypeNames()
		{
			return Entity.availableConstraintTypeNames;
		}

		public override System.String queryConstraintTypeName(sbyte constraintType)
		{
			// constraintType indexes the array directly, so a value outside its bounds throws
			// IndexOutOfRangeException.
			return Entity.availableConstraintTypeNames[constraintType];
		}

		/// <summary>
		/// If the schema's generated name conflicts, the current name is kept.
		/// </summary>
		public virtual System.String rename()
		{
			try
			{
				// setName runs with a name the schema generates; if it throws
				// ElementNamespaceConflictException, the exception is dropped and getName below
				// returns the previous name.
				setName(owningSchema.createViewName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}

		// Columns

		public virtual IViewColumn[] ViewColumns
		{
			get
			{
				// Builds a fresh array on every call from the existent columns. CopyTo into the
				// typed array throws if any collected element is not an IViewColumn; columns added
				// here are built as ViewColumn through ViewColumnFactory.
				ArrayList viewColumnList = new ArrayList(10);
				columns.enumerateExistent(new ColumnCollector(viewColumnList));
				IViewColumn[] viewColumns = new IViewColumn[viewColumnList.Count];
				viewColumnList.CopyTo(viewColumns);
				return viewColumns;
			}
		}

		public virtual IViewConstraint[] ViewConstraints
		{
			get
			{
				// One entry per column that holds a view constraint, in column order. Columns
				// without a constraint are skipped, so the result can be shorter than ViewColumns.
				ArrayList viewConstraintList = new ArrayList(10);
				IViewColumn[] viewColumns = ViewColumns;
				for (int i = 0; i < viewColumns.Length; i++)
					if (viewColumns[i].containsViewConstraint())
						viewConstraintList.Add(viewColumns[i].ViewConstraint);
				IViewConstraint[] viewConstraints = new IViewConstraint[viewConstraintList.Count];
				viewConstraintList.CopyTo(viewConstraints);
				return viewConstraints;
			}
		}

		public virtual IColumn addColumn()
		{
			return addColumn(createColumnName());
		}

		public virtual IColumn addColumn(System.String columnName)
		{
			return addColumn(columnName, VoidUniqueIdentity);
		}

		public virtual IColumn addColumn(System.String columnName, IUniqueIdentity uniqueIdentity)
		{
			// put receives a factory rather than a column; the factory builds the column through
			// createViewColumn with a null source list, which selects the ViewColumn constructor
			// without owning columns.
			return columns.put(columnName, new ViewColumnFactory(columnName, uniqueIdentity, null, this));
		}

		/// <summary>
		/// A column computed from the given expression.
		/// </summary>
		public virtual IColumn addColumn(System.String viewColumnName, System.String expression)
		{
			// The column is added under its name first and then marked derived; the expression is
			// stored as given and is not parsed.
			IColumn column = addColumn(viewColumnName);
			column.setAsDerived(expression);
			return column;
		}

		/// <summary>
		/// Takes the source column's name, or a generated one when the view already has it.
		/// </summary>
		public virtual IColumn addColumn(IColumn owningColumn)
		{
			// Example: adding a source column named ID when the view already has ID gives a name
			// from createColumnName; otherwise the view column is named ID.
			System.String columnName = containsColumn(owningColumn.getName())?createColumnName():owningColumn.getName();
			return addColumn(columnName, owningColumn);
		}

		public virtual IColumn addColumn(IColumn[] owningColumns)
		{
			return addColumn(createColumnName(), owningColumns);
		}

		public virtual IColumn addColumn(System.String columnName, IColumn owningColumn)
		{
			return addColumn(columnName, new IColumn[]{owningColumn});
		}

		public virtual IColumn addColumn(System.String columnName, IColumn[] owningColumns)
		{
			// Each interface is resolved to the data model's own Column. An empty input yields an
			// empty but non-null array, which still selects the ViewColumn constructor that takes
			// owning columns.
			Column[] sourceColumns = new Column[owningColumns.Length];
			for (int i = 0; i < owningColumns.Length; i++)
				sourceColumns[i] = getDataModel().getColumn(owningColumns[i]);
			// Columns derived from sources always get VoidUniqueIdentity.
			return columns.put(columnName, new ViewColumnFactory(columnName, VoidUniqueIdentity, sourceColumns, this));
		}

		internal virtual void  columnNameChange(System.String originalColumnName, System.String newColumnName)
		{
			// Re-keys the column collection when a column is renamed, so lookups by the new name
			// succeed.
			columns.changeKey(originalColumnName, newColumnName);
		}

		/// <summary>
		/// Column names only need to be unique within this view.
		/// </summary>
		internal virtual System.String createColumnName()
		{
			System.String columnName;
			do 
			{
				// Identifiers are drawn from the database's identifier definition until one is not
				// already a column of this view; the loop has no limit on attempts.
				columnName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createColumnIdentifier();
			}
			while (containsColumn(columnName));
			return columnName;
		}

		public virtual bool containsViewConstraint()
		{
			// Returns true at the first column with a view constraint; a view with no columns
			// returns false.
			IViewColumn[] viewColumns = ViewColumns;
			for (int i = 0; i < viewColumns.Length; i++)
				if (viewColumns[i].containsViewConstraint())
					return true;
			return false;
		}

		public virtual bool containsViewConstraintBelongsToImplicitViewDependency(IImplicitViewDependency implicitViewDependency)
		{
			IViewColumn[] viewColumns = ViewColumns;
			for (int i = 0; i < viewColumns.Length; i++)
				if (viewColumns[i].containsViewConstraint() && viewColumns[i].ViewConstraint.belongsToImplicitViewDependency(implicitViewDependency))
					return true;
			return false;
		}

		// Triggers

		public override ITrigger addTriggerLike(ITrigger trigger)
		{
			// On a name conflict the copy gets a generated trigger name; otherwise it keeps the
			// source trigger's name.
			bool nameConflict = containsTrigger(trigger.getName());
			System.String triggerName = (nameConflict)?createTriggerName():trigger.getName();
			ITrigger triggerInterface = addTrigger(triggerName);
			triggerInterface.copyDataAttributesFrom(trigger);
			triggerInterface.ShortenName = trigger.ShortenName;
			// After a conflict, the name attribute is written with the new key after
			// copyDataAttributesFrom has run, so this value is the last one set.
			if (nameConflict)
				triggers.get_Renamed(triggerName).NameDataAttributeOnly = triggerName;
			return triggerInterface;
		}

		public override ITrigger addTrigger()
		{
			return addTrigger(createTriggerName());
		}

		public override ITrigger addTrigger(System.String triggerName)
		{
			return addTrigger(triggerName, VoidUniqueIdentity);
		}

		public override ITrigger addTrigger(System.String triggerName, IUniqueIdentity uniqueIdentity)
		{
			return triggers.put(triggerName, new TriggerFactory(triggerName, uniqueIdentity, this));
		}

		// Implicit view dependencies

		public virtual IImplicitViewDependency addImplicitViewDependencyTo(System.String schemaName, System.String entityName)
		{
			// The schema is looked up by name in the owning database. A table with the entity name
			// is preferred over a view, and the dependency is named after the entity itself, so
			// the correlation name equals the supplier's name.
			ISchema schema = owningSchema.owningDatabase.getSchema(schemaName);
			IEntity supplier = schema.containsTable(entityName)?schema.getTable(entityName):schema.getView(entityName);
			return addImplicitViewDependencyTo(entityName, supplier);
		}

		public virtual IImplicitViewDependency addImplicitViewDependencyTo(IEntity relatedEntity)
		{
			// Gets a generated correlation name from createImplicitViewDependencyName.
			return addImplicitViewDependencyTo(createImplicitViewDependencyName(), relatedEntity);
		}

		public virtual IImplicitViewDependency addImplicitViewDependencyTo(IUniqueIdentity uniqueIdentity, IEntity supplier)
		{
			return addImplicitViewDependencyTo(createImplicitViewDependencyName(), uniqueIdentity, supplier);
		}

		public virtual IImplicitViewDependency addImplicitViewDependencyTo(System.String dependencyName, IEntity supplier)
		{
			return addImplicitViewDependencyTo(dependencyName, VoidUniqueIdentity, supplier);
		}

		/// <summary>
		/// The dependency is keyed by its name, the correlation name the view's SQL uses for the
		/// supplier.
		/// </summary>
		public virtual IImplicitViewDependency addImplicitViewDependencyTo(System.String dependencyName, IUniqueIdentity uniqueIdentity, IEntity supplier)
		{
			// The supplier is resolved to the model's own Entity before being stored; the cast is
			// needed because put returns the map's general vertex type.
			return (IImplicitViewDependency) implicitViewDependencies.put(dependencyName, new ImplicitViewDependencyFactory(dependencyName, uniqueIdentity, getEntity(supplier), this));
		}

		/// <summary>
		/// Names are drawn until one is used by no implicit or explicit dependency of this view.
		/// </summary>
		public virtual System.String createImplicitViewDependencyName()
		{
			System.String dependencyName;
			do 
			{
				// The generator is seeded with the view's name. Both kinds of dependency are
				// checked because attemptImplicitViewDepdendencyPromotion looks up an explicit
				// dependency by the implicit one's name.
				dependencyName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createConstraintIdentifier(getName());
			}
			while (containsImplicitViewDependency(dependencyName) || containsExplicitViewDependency(dependencyName));
			return dependencyName;
		}

		public virtual bool containsImplicitViewDependency(System.String implicitViewDependencyName)
		{
			return implicitViewDependencies.containsKey(implicitViewDependencyName);
		}

		public virtual IImplicitViewDependency getImplicitViewDependency(System.String implicitViewDependencyName)
		{
			return (IImplicitViewDependency) implicitViewDependencies.get_Renamed(implicitViewDependencyName);
		}

		public virtual IImplicitViewDependency removeImplicitViewDependency(System.String implicitViewDependencyName)
		{
			return (IImplicitViewDependency) implicitViewDependencies.remove(implicitViewDependencyName);
		}

		internal virtual void  implicitViewDependencyNameChange(System.String originalName, System.String newName)
		{
			// Re-keys the map when an implicit dependency is renamed.
			implicitViewDependencies.changeKey(originalName, newName);
		}

		public virtual void  enumerateImplicitViewDependencies(IViewDependencyConsumer dependencyConsumer)
		{
			implicitViewDependencies.enumerateExistent(dependencyConsumer);
		}

		public virtual void  removeAllImplicitViewDependencies()
		{
			// Dependencies are collected into a list first and removed afterwards, so no removal
			// happens while the map is being enumerated.
			ArrayList dependencyList = new ArrayList(10);
			implicitViewDependencies.enumerateExistent(new ViewDependencyCollector(dependencyList));
			for (int i = 0; i < dependencyList.Count; i++)
				removeImplicitViewDependency(((IViewDependency) dependencyList[i]).getName());
		}

		/// <summary>
		/// Removes every implicit dependency whose supplier has the given name.
		/// </summary>
		public virtual void  removeImplicitViewDependencyfrom(System.String entityName)
		{
			ArrayList dependencyList = new ArrayList(10);
			implicitViewDependencies.enumerateExistent(new ViewDependencyCollector(dependencyList));
			for (int i = 0; i < dependencyList.Count; i++)
			{
				IViewDependency dependency = (IViewDependency) dependencyList[i];
				// String.Equals is case-sensitive here, unlike getExplicitViewDependency. Example:
				// correlation names a and b that both point to supplier EMP are both removed.
				if (dependency.getSupplier().getName().Equals(entityName))
					removeImplicitViewDependency(dependency.getName());
			}
		}

		public virtual void  removeAllTheColumnsAndImplicitViewDependencies()
		{
			// Removing the columns also drops the explicit dependencies, since those are reached
			// only through the columns' view constraints; the implicit ones are then cleared from
			// the view's own map.
			IViewColumn[] viewColumns = ViewColumns;
			for (int i = 0; i < viewColumns.Length; i++)
				removeColumn(viewColumns[i].getName());
			removeAllImplicitViewDependencies();
		}

		/// <summary>
		/// Adds a view column for every column of the dependency's supplier, each derived from its
		/// source through the dependency, and rebuilds the SQL. Returns the explicit dependency the
		/// implicit one was promoted to, or the implicit one when there is none.
		/// </summary>
		public virtual IViewDependency attemptImplicitViewDepdendencyPromotion(IImplicitViewDependency implicitViewDependency)
		{
			ArrayList columnList = new ArrayList(10);
			implicitViewDependency.getSupplier().enumerateColumns(new ColumnCollector(columnList));
			for (int i = 0; i < columnList.Count; i++)
			{
				IColumn column = (IColumn) columnList[i];
				IViewColumn viewColumn;
				// Example: for dependency e whose supplier has SAL, the view gains a column SAL,
				// or a generated name if SAL is taken, which depends on SAL through e and is
				// derived as e.SAL.
				if (containsColumn(column.getName()))
					viewColumn = (IViewColumn) addColumn();
				else
					viewColumn = (IViewColumn) addColumn(column.getName());
				viewColumn.addDependingColumn(implicitViewDependency.getName(), column);
				viewColumn.setAsDerived(implicitViewDependency.getName() + "." + column.getName());
			}
			// The statement is rebuilt once, after every supplier column has been added, so it
			// covers all of them.
			buildSQLStatement();
			// After addDependingColumn, a column's constraint can hold an explicit dependency with
			// the implicit one's name, and this lookup returns it.
			if (containsExplicitViewDependency(implicitViewDependency.getName()))
				return getExplicitViewDependency(implicitViewDependency.getName());
			return implicitViewDependency;
		}

		// Explicit view dependencies, reached through the view constraints of the columns

		public virtual void  enumerateExplicitViewDependencies(IViewDependencyConsumer dependencyConsumer)
		{
			// Re-collected from the columns on every call.
			ArrayList dependencyList = ExplicitViewDependencyList;
			for (int i = 0; i < dependencyList.Count; i++)
				dependencyConsumer.consumeViewDependency((IViewDependency) dependencyList[i]);
		}

		/// <summary>
		/// Names are compared ignoring case, as the dependency maps do.
		/// </summary>
		public virtual IExplicitViewDependency getExplicitViewDependency(System.String correlationName)
		{
			ArrayList dependencyList = ExplicitViewDependencyList;
			for (int i = 0; i < dependencyList.Count; i++)
				if (((IViewDependency) dependencyList[i]).getName().ToLower().Equals(correlationName.ToLower()))
					return (IExplicitViewDependency) dependencyList[i];
			return null;
		}

		public virtual bool containsExplicitViewDependency(System.String explicitViewDependencyName)
		{
			return getExplicitViewDependency(explicitViewDependencyName) != null;
		}

		/// <summary>
		/// Each existent explicit dependency of the columns' view constraints, once, in column
		/// order.
		/// </summary>
		private ArrayList ExplicitViewDependencyList
		{
			get
			{
				ArrayList dependencyList = new ArrayList(10);
				IViewConstraint[] viewConstraints = ViewConstraints;
				// A single collector is shared across all constraints, so a dependency reached
				// from several columns is listed once, not once per constraint.
				ViewDependencyCollector dependencyCollector = new ViewDependencyCollector(dependencyList);
				for (int i = 0; i < viewConstraints.Length; i++)
					viewConstraints[i].enumerateViewDepedencies(dependencyCollector);
				return dependencyList;
			}
		}

		// Joins

		public virtual IJoin addJoin()
		{
			return addJoin(createJoinName());
		}

		public virtual IJoin addJoin(System.String joinName)
		{
			return addJoin(joinName, VoidUniqueIdentity);
		}

		public virtual IJoin addJoin(System.String joinName, IUniqueIdentity uniqueIdentity)
		{
			// The map builds the join through JoinFactory and createJoin, with this view as owner.
			return joins.put(joinName, new JoinFactory(joinName, uniqueIdentity, this));
		}

		public virtual bool containsJoin(System.String joinName)
		{
			return joins.containsKey(joinName);
		}

		public virtual void  enumerateJoins(IJoinConsumer joinConsumer)
		{
			joins.enumerateExistent(joinConsumer);
		}

		public virtual IJoin removeJoin(System.String joinName)
		{
			return joins.remove(joinName);
		}

		private System.String createJoinName()
		{
			System.String joinName;
			do 
			{
				// Same pattern as createColumnName: join names only need to be unique among this
				// view's joins, and the loop has no limit on attempts.
				joinName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createJoinIdentifier();
			}
			while (containsJoin(joinName));
			return joinName;
		}

		// SQL statement

		public virtual bool isSqlStatementDecomposeable()
		{
			return sqlStatementDecomposeable;
		}

		/// <summary>
		/// Returns the value set.
		/// </summary>
		public virtual bool setSqlStatementDecomposeable(bool isSqlStatementDecomposeable)
		{
			// Only the field changes; setting it to true does not reparse the statement.
			sqlStatementDecomposeable = isSqlStatementDecomposeable;
			return sqlStatementDecomposeable;
		}

		/// <summary>
		/// Rebuilds columns, dependencies and joins from the SQL statement with the parser of the
		/// owning database. A statement the parser rejects leaves the view marked as not
		/// decomposeable.
		/// </summary>
		public virtual void  parseSQLStatement()
		{
			// Old columns and implicit dependencies are removed before parsing, so the view
			// reflects only the statement. The removal is not undone on a ParseException, and a
			// successful parse does not set the flag back to true.
			removeAllTheColumnsAndImplicitViewDependencies();
			try
			{
				// The parser is chosen by the owning database and loads the current SQLStatement
				// into this view.
				DdlParserFactory.createDdlParser(owningSchema.OwningDatabase).loadView(this, SQLStatement);
			}
			catch (ParseException)
			{
				setSqlStatementDecomposeable(false);
			}
		}

		/// <summary>
		/// Parses the statement into this view; false when the parser rejects it.
		/// </summary>
		public virtual bool isSQLStatementValid(System.String sqlStatement)
		{
			try
			{
				// Unlike parseSQLStatement, nothing is removed first and the decomposeable flag is
				// left unchanged.
				DdlParserFactory.createDdlParser(owningSchema.OwningDatabase).loadView(this, sqlStatement);
				return true;
			}
			catch (ParseException)
			{
				return false;
			}
		}

		/// <summary>
		/// Writes the CREATE VIEW statement from the columns, dependencies and where clause with
		/// the script builder of the owning database, without schema qualification or quoting.
		/// </summary>
		public virtual void  buildSQLStatement()
		{
			// A fresh callback is made on each call, and the builder is chosen by the owning
			// database's type.
			IDdlScriptBuilder ddlScriptBuilder = DdlScriptBuilderFactory.createDdlScriptBuilder(owningSchema.owningDatabase.DatabaseType, new ViewStatementBuilderCallback());
			ddlScriptBuilder.constructCreateViewStatement(this);
		}

		/// <summary>
		/// The statement laid out one clause a line, for the script builder when pretty printing
		/// is switched on.
		/// </summary>
		public virtual System.String getFormattedSQL(System.String viewName, System.String columnsString, System.String distinctString, System.String selectedListString, System.String tableSourcesString, System.String whereClause, System.String checkOptionString)
		{
			System.Text.StringBuilder formattedSQL = new System.Text.StringBuilder();
			// No separators are added between parts. Example: V, " (A, B) ", "DISTINCT ", "A, B"
			// and T give CREATE VIEW V (A, B) AS, then SELECT DISTINCT A, B, then FROM T, each on
			// its own line.
			formattedSQL.Append("CREATE VIEW " + viewName + columnsString + "AS\r\n");
			formattedSQL.Append("SELECT " + distinctString + selectedListString + "\r\n");
			formattedSQL.Append("FROM " + tableSourcesString);
			// A where clause that is blank after trimming is left out along with its line break;
			// otherwise it is appended trimmed, with no keyword added here.
			if (whereClause.Trim().Length > 0)
				formattedSQL.Append("\r\n" + whereClause.Trim());
			// Appended directly after the last clause with no separator, so any spacing must come
			// in checkOptionString.
			formattedSQL.Append(checkOptionString);
			return formattedSQL.ToString();
		}

		// Visiting

		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			// Visits the view alone, without its dependencies, columns or triggers.
			dataModelVisitor.visit(this);
		}

		/// <summary>
		/// Dependents first: the implicit dependencies, then the columns (whose view constraints
		/// lead to the explicit dependencies) and triggers, and the view last.
		/// </summary>
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			// When acceptVisitor returns false, nothing is visited, not even the view.
			if (acceptVisitor())
			{
				implicitViewDependencies.enumerate(new ViewDependencyAcceptor(dataModelVisitor));
				base.accept(dataModelVisitor);
				dataModelVisitor.visit(this);
			}
		}

		// Name rules, as for tables

		internal override bool queryThisNameLengthValid(System.String name)
		{
			// Example: with MaxLength 18, an 18-character name passes and a 19-character name
			// fails.
			return owningSchema.owningDatabase.MaxLength >= name.Length;
		}

		internal override bool canChangeShortennameTo(System.String shortname)
		{
			// A short name is refused if the schema's CodeNameMap already contains it.
			return !owningSchema.CodeNameMap.contains(shortname);
		}

		internal override bool removeSQLNameFromNameMap()
		{
			// The entry is looked up by the unique identity's identifier. A null identifier
			// returns false without touching the map; otherwise the result is true only when the
			// map returned a removed entry.
			System.String identifier = getUniqueIdentity().Identifier;
			if (identifier != null)
				return owningSchema.CodeNameMap.remove(identifier) != null;
			return false;
		}

		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			return true;
		}

		/// <summary>
		/// The model's own entity behind the interface, found through its schema and database.
		/// </summary>
		private Entity getEntity(IEntity entityInterface)
		{
			ISchema schemaInterface = entityInterface.getOwningSchema();
			// Follows the interface's schema to its database, then resolves database, schema and
			// entity in this data model, so a supplier can lie in another schema or database of
			// the same model.
			return getDataModel().getDatabase(schemaInterface.OwningDatabase).getSchema(schemaInterface).getEntity(entityInterface);
		}

		private ViewColumn createViewColumn(System.String columnName, IUniqueIdentity uniqueIdentity, Column[] owningColumns)
		{
			// modified() is called for every column built through the factory; the other create
			// methods do not call it.
			modified();
			// A null source list selects the constructor without owning columns; any non-null
			// list, even an empty one, selects the source-column constructor. The ordinal position
			// is taken from the column collection at creation time.
			if (owningColumns == null)
				return new ViewColumn(columnName, uniqueIdentity, this, columns.queryNextAvailableOrdinalPosition());
			return new ViewColumn(columnName, uniqueIdentity, this, owningColumns, columns.queryNextAvailableOrdinalPosition());
		}

		private Trigger createTrigger(System.String triggerName, IUniqueIdentity uniqueIdentity)
		{
			return new Trigger(triggerName, uniqueIdentity, this);
		}

		private ImplicitViewDependency createImplicitViewDependency(System.String dependencyName, IUniqueIdentity uniqueIdentity, Entity supplier)
		{
			return new ImplicitViewDependency(dependencyName, uniqueIdentity, this, supplier);
		}

		private Join createJoin(System.String joinName, IUniqueIdentity uniqueIdentity)
		{
			return new Join(joinName, uniqueIdentity, this);
		}

		/// <summary>
		/// Holds the add arguments until the map asks for the vertex; being nested, it can call the
		/// view's private createViewColumn. The other three factories work the same way.
		/// </summary>
		public class ViewColumnFactory : IStateGraphVertexFactory
		{
			private System.String columnName;
			private IUniqueIdentity uniqueIdentity;
			private Column[] owningColumns;
			private View enclosingInstance;

			internal ViewColumnFactory(System.String columnName, IUniqueIdentity uniqueIdentity, Column[] owningColumns, View enclosingInstance)
			{
				this.columnName = columnName;
				this.uniqueIdentity = uniqueIdentity;
				this.owningColumns = owningColumns;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual StateGraphVertex createStateGraphVertex()
			{
				return enclosingInstance.createViewColumn(columnName, uniqueIdentity, owningColumns);
			}
		}

		public class TriggerFactory : IStateGraphVertexFactory
		{
			private System.String triggerName;
			private IUniqueIdentity uniqueIdentity;
			private View enclosingInstance;

			internal TriggerFactory(System.String triggerName, IUniqueIdentity uniqueIdentity, View enclosingInstance)
			{
				this.triggerName = triggerName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual StateGraphVertex createStateGraphVertex()
			{
				return enclosingInstance.createTrigger(triggerName, uniqueIdentity);
			}
		}

		public class ImplicitViewDependencyFactory : IStateGraphVertexFactory
		{
			private System.String dependencyName;
			private IUniqueIdentity uniqueIdentity;
			private Entity supplier;
			private View enclosingInstance;

			internal ImplicitViewDependencyFactory(System.String dependencyName, IUniqueIdentity uniqueIdentity, Entity supplier, View enclosingInstance)
			{
				this.dependencyName = dependencyName;
				this.uniqueIdentity = uniqueIdentity;
				this.supplier = supplier;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual StateGraphVertex createStateGraphVertex()
			{
				return enclosingInstance.createImplicitViewDependency(dependencyName, uniqueIdentity, supplier);
			}
		}

		public class JoinFactory : IStateGraphVertexFactory
		{
			private System.String joinName;
			private IUniqueIdentity uniqueIdentity;
			private View enclosingInstance;

			internal JoinFactory(System.String joinName, IUniqueIdentity uniqueIdentity, View enclosingInstance)
			{
				this.joinName = joinName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual StateGraphVertex createStateGraphVertex()
			{
				return enclosingInstance.createJoin(joinName, uniqueIdentity);
			}
		}

		/// <summary>
		/// Appends every column in enumeration order and drops no duplicates, unlike
		/// ViewDependencyCollector.
		/// </summary>
		private class ColumnCollector : IColumnConsumer
		{
			private ArrayList columnList;

			internal ColumnCollector(ArrayList columnList)
			{
				this.columnList = columnList;
			}

			public virtual void  consumeColumn(IColumn column)
			{
				columnList.Add(column);
			}
		}

		/// <summary>
		/// Collects dependencies, each once.
		/// </summary>
		private class ViewDependencyCollector : IViewDependencyConsumer
		{
			private ArrayList dependencyList;

			internal ViewDependencyCollector(ArrayList dependencyList)
			{
				this.dependencyList = dependencyList;
			}

			public virtual void  consumeViewDependency(IViewDependency dependency)
			{
				// ArrayList.Contains compares with Equals, so duplicates are judged by the
				// dependency objects' Equals, checked against the whole list on each add.
				if (!dependencyList.Contains(dependency))
					dependencyList.Add(dependency);
			}
		}

		/// <summary>
		/// Has each enumerated implicit dependency accept the visitor, so the dependencies are
		/// visited before the view.
		/// </summary>
		private class ViewDependencyAcceptor : IViewDependencyConsumer
		{
			private IDataModelDependentFirstVisitor dataModelVisitor;

			internal ViewDependencyAcceptor(IDataModelDependentFirstVisitor dataModelVisitor)
			{
				this.dataModelVisitor = dataModelVisitor;
			}

			public virtual void  consumeViewDependency(IViewDependency dependency)
			{
				dependency.accept(dataModelVisitor);
			}
		}

		/// <summary>
		/// The callback of the script builder when the view writes its own statement, outside any
		/// forward engineering run: names are neither schema-qualified nor quoted, only the view is
		/// generated, and there is no progress or log to report to.
		/// </summary>
		private class ViewStatementBuilderCallback : com.rational.rose.dm.core.feature.services.engineering.language.IForwardEngineeringCallback
		{
			/// <summary>
			/// Starts at 0; nothing in this view sets it before the builder runs.
			/// </summary>
			private int databaseVersion;

			public virtual int DatabaseVersion
			{
				get
				{
					return databaseVersion;
				}
				set
				{
					databaseVersion = value;
				}
			}

			public virtual bool generateFullyQualifiedNames()
			{
				return false;
			}

			public virtual bool generateQuotedIdentifiers()
			{
				return false;
			}

			public virtual bool generateViews()
			{
				return true;
			}

			public virtual bool generateDropStatements()
			{
				return false;
			}

			public virtual bool generateComments()
			{
				return false;
			}

			public virtual bool generateTables()
			{
				return false;
			}

			public virtual bool generateTablespaces()
			{
				return false;
			}

			public virtual bool generateIndexes()
			{
				return false;
			}

			public virtual bool generateStoredProcedures()
			{
				return false;
			}

			public virtual bool generateTriggers()
			{
				return false;
			}

			public virtual bool generateConsFromOtherSchemas()
			{
				return false;
			}

			public virtual void  update(int percentComplete)
			{
			}

			public virtual void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters)
			{
			}

			public virtual void  writeLogMessage(System.String message)
			{
			}

			public virtual void  writeLogMessage(int id, System.String[] params_Renamed)
			{
			}

			public virtual void  writeLogMessage(int id)
			{
			}
		}
	}
}
