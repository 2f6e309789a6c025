namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.core.extension.migration.schema;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

	/// <summary>
	/// A schema of one database. It owns its tables, views and stored procedure packages, keyed by
	/// name; tables and views share one namespace. Constraint names are checked across all tables
	/// of the schema. The schema's own short name lives in the owning database's schema map, and
	/// the short and code names of its children in the two maps kept here.
	/// </summary>
	internal class Schema : AbstractDataModelElement, ISchema, IAbstractDataModelElement, IDataModelVisitorAcceptor, IDataGraphVertex, IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, IDirectedGraphVertex, IGraphVertex, IGraphVisitorAcceptor, IDataGraphVisitorAcceptor
	{
		virtual public IDatabase OwningDatabase
		{
			get
			{
				return owningDatabase;
			}
		}

		virtual public NameHashMap ShortenNameMap
		{
			get
			{
				return shortenNameMap;
			}
		}

		virtual public NameHashMap CodeNameMap
		{
			get
			{
				return codeNameMap;
			}
		}

		internal Database owningDatabase;
		private TableHashMap tables;
		private ViewHashMap views;
		private StoredProcedurePackageHashMap storedProcedurePackages;
		private NameHashMap shortenNameMap;
		private NameHashMap codeNameMap;

		internal Schema(System.String schemaName, IUniqueIdentity uniqueIdentity, Database owningDatabase) : base(schemaName, uniqueIdentity, owningDatabase.getDataModel(), owningDatabase)
		{
			InitBlock();
			this.owningDatabase = owningDatabase;
		}

		private void  InitBlock()
		{
			tables = new TableHashMap();
			views = new ViewHashMap();
			storedProcedurePackages = new StoredProcedurePackageHashMap();
			shortenNameMap = new NameHashMap();
			codeNameMap = new NameHashMap();
		}

		/// <summary>
		/// Schema names are unique across the whole data model, as createSchemaName of the
		/// database requires.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			return !getDataModel().containsSchema(newName);
		}

		public override void  nameChange(System.String originalName, System.String newName)
		{
			owningDatabase.schemaNameChange(originalName, newName);
		}

		/// <summary>
		/// Called by the database once the schema has been moved to it.
		/// </summary>
		internal virtual void  ownerChange(Database newOwningDatabase)
		{
			this.owningDatabase = newOwningDatabase;
			modified();
		}

		public virtual void  removeFromDatabase()
		{
			owningDatabase.removeSchema(getName());
		}

		// Tables

		public virtual ITable addTableLike(ITable table)
		{
			bool nameCollison = containsEntity(table.getName());
			System.String newTableName = nameCollison?createTableName():table.getName();
			ITable newTable = addTable(newTableName);
			newTable.copyDataAttributesFrom(table);
			if (nameCollison)
				tables.get_Renamed(newTableName).NameDataAttributeOnly = newTableName;
			return newTable;
		}

		public virtual ITable addTable()
		{
			return addTable(createTableName());
		}

		public virtual ITable addTable(System.String tableName)
		{
			return addTable(tableName, VoidUniqueIdentity);
		}

		public virtual ITable addTable(System.String tableName, IUniqueIdentity uniqueIdentity)
		{
			return tables.put(tableName, new TablesFactory(tableName, uniqueIdentity, false, this));
		}

		public virtual IAUXTable addAuxTable(System.String auxtableName)
		{
			return addAuxTable(auxtableName, VoidUniqueIdentity);
		}

		public virtual IAUXTable addAuxTable(System.String auxtableName, IUniqueIdentity uniqueIdentity)
		{
			return (IAUXTable) tables.put(auxtableName, new TablesFactory(auxtableName, uniqueIdentity, true, this));
		}

		public virtual bool containsTable(System.String tableName)
		{
			return tables.containsKey(tableName);
		}

		public virtual bool containsTables()
		{
			return tables.NotEmpty;
		}

		public virtual void  enumerateTables(ITableConsumer tableConsumer)
		{
			tables.enumerateExistent(tableConsumer);
		}

		public virtual ITable getTable(System.String tableName)
		{
			return tables.get_Renamed(tableName);
		}

		internal virtual Table getTable(ITable tableInterface)
		{
			return tables.get_Renamed(tableInterface.getName());
		}

		public virtual ITable removeTable(System.String tableName)
		{
			return tables.remove(tableName);
		}

		internal virtual void  tableNameChange(System.String originalName, System.String newName)
		{
			tables.changeKey(originalName, newName);
		}

		/// <summary>
		/// Table names are drawn until one is used by no table or view of this schema.
		/// </summary>
		internal virtual System.String createTableName()
		{
			System.String tableName;
			do 
			{
				tableName = owningDatabase.getDatabaseIdentifierDefinition().createTableIdentifier();
			}
			while (containsEntity(tableName));
			return tableName;
		}

		// Views

		public virtual IView addViewLike(IView view)
		{
			bool nameCollison = containsEntity(view.getName());
			System.String newViewName = nameCollison?createViewName():view.getName();
			IView newView = addView(newViewName);
			newView.copyDataAttributesFrom(view);
			if (nameCollison)
				views.get_Renamed(newViewName).NameDataAttributeOnly = newViewName;
			return newView;
		}

		public virtual IView addView()
		{
			return addView(createViewName());
		}

		public virtual IView addView(System.String viewName)
		{
			return addView(viewName, VoidUniqueIdentity);
		}

		public virtual IView addView(System.String viewName, IUniqueIdentity uniqueIdentity)
		{
			return views.put(viewName, new ViewsFactory(viewName, uniqueIdentity, this));
		}

		public virtual bool containsView(System.String viewName)
		{
			return views.containsKey(viewName);
		}

		public virtual void  enumerateViews(IViewConsumer viewConsumer)
		{
			views.enumerateExistent(viewConsumer);
		}

		public virtual IView getView(System.String viewName)
		{
			return views.get_Renamed(viewName);
		}

		internal virtual View getView(IView viewInterface)
		{
			return views.get_Renamed(viewInterface.getName());
		}

		public virtual IView removeView(System.String viewName)
		{
			return views.remove(viewName);
		}

		internal virtual void  viewNameChange(System.String originalName, System.String newName)
		{
			views.changeKey(originalName, newName);
		}

		internal virtual System.String createViewName()
		{
			System.String viewName;
			do 
			{
				viewName = owningDatabase.getDatabaseIdentifierDefinition().createViewIdentifier();
			}
			while (containsEntity(viewName));
			return viewName;
		}

		// Entities (tables and views)

		internal virtual bool containsEntity(System.String entityName)
		{
			return containsTable(entityName) || containsView(entityName);
		}

		internal virtual Entity getEntity(IEntity entityInterface)
		{
			if (entityInterface.isTable())
				return getTable((ITable) entityInterface);
			return getView((IView) entityInterface);
		}

		// Constraints. The table of a constraint is found through its own schema, since a foreign
		// key may refer to a key of a table in another schema.

		internal virtual UniqueConstraint getUniqueConstraint(IUniqueConstraint uniqueConstraintInterface)
		{
			return getDataModel().getTable(uniqueConstraintInterface.OwningTable).getUniqueConstraint(uniqueConstraintInterface);
		}

		internal virtual ReferenceConstraint getReferenceConstraint(IReferenceConstraint referenceConstraintInterface)
		{
			return getDataModel().getTable(referenceConstraintInterface.OwningTable).getReferenceConstraint(referenceConstraintInterface);
		}

		internal virtual IndexConstraint getIndexConstraint(IIndexConstraint indexConstraintInterface)
		{
			return getDataModel().getTable(indexConstraintInterface.OwningTable).getIndexConstraint(indexConstraintInterface);
		}

		/// <summary>
		/// Primary, unique, foreign key and check constraint names are unique across the existing
		/// tables of the schema.
		/// </summary>
		internal virtual bool containsNonIndexConstraint(System.String nonIndexConstraintName)
		{
			ConstraintNameFinder constraintNameFinder = new ConstraintNameFinder(nonIndexConstraintName, ConstraintNameFinder.NON_INDEX);
			tables.enumerateExistent(constraintNameFinder);
			return constraintNameFinder.found;
		}

		/// <summary>
		/// Like containsNonIndexConstraint, but also counts removed tables and constraints, so a
		/// generated name cannot collide with an element that may still be restored.
		/// </summary>
		internal virtual bool containsNonIndexConstraintWithAllStates(System.String nonIndexConstraintName)
		{
			ConstraintNameFinder constraintNameFinder = new ConstraintNameFinder(nonIndexConstraintName, ConstraintNameFinder.NON_INDEX_WITH_ALL_STATES);
			tables.enumerate(constraintNameFinder);
			return constraintNameFinder.found;
		}

		/// <summary>
		/// Index names are unique across the existing tables of the schema, apart from the other
		/// constraint names.
		/// </summary>
		internal virtual bool containsIndexConstraint(System.String indexConstraintName)
		{
			ConstraintNameFinder constraintNameFinder = new ConstraintNameFinder(indexConstraintName, ConstraintNameFinder.INDEX);
			tables.enumerateExistent(constraintNameFinder);
			return constraintNameFinder.found;
		}

		// Stored procedure packages

		public virtual IStoredProcedurePackage addStoredProcedurePackageLike(IStoredProcedurePackage storedProcedurePackage)
		{
			bool nameCollison = containsStoredProcedurePackage(storedProcedurePackage.getName());
			System.String newStoredProcedurePackageName = nameCollison?createStoredProcedurePackageName():storedProcedurePackage.getName();
			IStoredProcedurePackage newStoredProcedurePackage = addStoredProcedurePackage(newStoredProcedurePackageName);
			newStoredProcedurePackage.copyDataAttributesFrom(storedProcedurePackage);
			if (nameCollison)
				storedProcedurePackages.get_Renamed(newStoredProcedurePackageName).NameDataAttributeOnly = newStoredProcedurePackageName;
			return newStoredProcedurePackage;
		}

		public virtual IStoredProcedurePackage addStoredProcedurePackage()
		{
			return addStoredProcedurePackage(createStoredProcedurePackageName());
		}

		public virtual IStoredProcedurePackage addStoredProcedurePackage(System.String storedProcedurePackageName)
		{
			return addStoredProcedurePackage(storedProcedurePackageName, VoidUniqueIdentity);
		}

		public virtual IStoredProcedurePackage addStoredProcedurePackage(System.String storedProcedurePackageName, IUniqueIdentity uniqueIdentity)
		{
			return storedProcedurePackages.put(storedProcedurePackageName, new StoredProcedurePackagesFactory(storedProcedurePackageName, uniqueIdentity, this));
		}

		/// <summary>
		/// A stored procedure always lives in a package, so a new package is added for it.
		/// </summary>
		public virtual IStoredProcedure addStoredProcedure()
		{
			return addStoredProcedurePackage().addStoredProcedure();
		}

		public virtual IStoredProcedurePackage getStoredProcedurePackage(System.String storedProcedurePackageName)
		{
			return storedProcedurePackages.get_Renamed(storedProcedurePackageName);
		}

		public virtual IStoredProcedurePackage removeStoredProcedurePackage(System.String storedProcedurePackageName)
		{
			return storedProcedurePackages.remove(storedProcedurePackageName);
		}

		public virtual bool containsStoredProcedurePackage(System.String storedProcedurePackageName)
		{
			return storedProcedurePackages.containsKey(storedProcedurePackageName);
		}

		public virtual bool containsStoredProcedurePackages()
		{
			return storedProcedurePackages.NotEmpty;
		}

		public virtual void  enumerateStoredProcedurePackages(IStoredProcedurePackageConsumer storedProcedurePackageConsumer)
		{
			storedProcedurePackages.enumerateExistent(storedProcedurePackageConsumer);
		}

		internal virtual void  storedProcedurePackageNameChange(System.String originalName, System.String newName)
		{
			storedProcedurePackages.changeKey(originalName, newName);
		}

		internal virtual System.String createStoredProcedurePackageName()
		{
			System.String storedProcedurePackageName;
			do 
			{
				storedProcedurePackageName = owningDatabase.getDatabaseIdentifierDefinition().createStoredProcedurePackageIdentifier();
			}
			while (containsStoredProcedurePackage(storedProcedurePackageName));
			return storedProcedurePackageName;
		}

		// Relocation

		/// <summary>
		/// Every named database of the data model is a candidate, the owning one too, so that a
		/// list of them can show the schema's own.
		/// </summary>
		public virtual void  enumerateCandidateDatabasesToRelocateTo(IDatabaseConsumer databaseConsumer)
		{
			getDataModel().enumerateDatabases(databaseConsumer);
		}

		public virtual bool hasCandidateDatabasesToRelocateTo()
		{
			CandidateDatabaseCounter candidateDatabaseCounter = new CandidateDatabaseCounter();
			getDataModel().enumerateDatabases(new CandidateDatabaseConsumer(candidateDatabaseCounter, this));
			return candidateDatabaseCounter.count > 0;
		}

		/// <summary>
		/// Adapts the schema's elements to the target database, reporting each change to the
		/// status, and then moves the schema there. Relocating to the owning database does
		/// nothing.
		/// </summary>
		public virtual void  relocateTo(IDatabase database, IStatus status)
		{
			Database destinationDatabase = getDataModel().getDatabase(database);
			if (destinationDatabase != owningDatabase)
			{
				new SchemaMigrationMediator(this, database, status).execute();
				owningDatabase.moveSchemaTo(this, destinationDatabase);
			}
		}

		/// <summary>
		/// Finds the element of this schema whose traceability link comes from the given source,
		/// for example the table made from an object model class. Throws
		/// DataModelElementDoesNotExistException when there is none.
		/// </summary>
		public virtual IAbstractDataModelElement findLinked(IUniqueIdentity uniqueIdentity)
		{
			LinkedElementFinder linkedElementFinder = new LinkedElementFinder(uniqueIdentity);
			accept(linkedElementFinder);
			if (linkedElementFinder.foundDataModelElement == null)
				throw new DataModelElementDoesNotExistException();
			return linkedElementFinder.foundDataModelElement;
		}

		// Visiting

		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit(this);
		}

		/// <summary>
		/// Dependents first: views, whose dependencies and columns lean on tables, then tables, then
		/// stored procedure packages, and the schema last. Elements in every state are visited.
		/// </summary>
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				views.enumerate(new DataModelVisitorAcceptorConsumer(dataModelVisitor));
				tables.enumerate(new DataModelVisitorAcceptorConsumer(dataModelVisitor));
				storedProcedurePackages.enumerate(new DataModelVisitorAcceptorConsumer(dataModelVisitor));
				dataModelVisitor.visit(this);
			}
		}

		// Name rules

		internal override bool queryThisNameLengthValid(System.String name)
		{
			return name.Length <= owningDatabase.MaxLength;
		}

		/// <summary>
		/// Short names of schemata are unique within the owning database.
		/// </summary>
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			return !owningDatabase.SchemaShortenNameMap.containsKey(shortname);
		}

		internal override bool removeSQLNameFromNameMap()
		{
			System.String removed = owningDatabase.SchemaShortenNameMap.remove(ShortenName);
			return removed != null;
		}

		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			return owningDatabase.SchemaShortenNameMap.add(shortenName, name);
		}

		private Table createTable(System.String tableName, IUniqueIdentity uniqueIdentity)
		{
			return new Table(tableName, uniqueIdentity, this);
		}

		private AUXTable createAuxTable(System.String auxtableName, IUniqueIdentity uniqueIdentity)
		{
			return new AUXTable(auxtableName, uniqueIdentity, this);
		}

		private View createView(System.String viewName, IUniqueIdentity uniqueIdentity)
		{
			return new View(viewName, uniqueIdentity, this);
		}

		private StoredProcedurePackage createStoredProcedurePackage(System.String storedProcedurePackageName, IUniqueIdentity uniqueIdentity)
		{
			return new StoredProcedurePackage(storedProcedurePackageName, uniqueIdentity, this);
		}

		/// <summary>
		/// Defers building a table (or an auxiliary table) until the table map asks for a vertex.
		/// </summary>
		public class TablesFactory : IStateGraphVertexFactory
		{
			private System.String tableName;
			private IUniqueIdentity uniqueIdentity;
			private bool auxiliary;
			private Schema enclosingInstance;

			internal TablesFactory(System.String tableName, IUniqueIdentity uniqueIdentity, bool auxiliary, Schema enclosingInstance)
			{
				this.tableName = tableName;
				this.uniqueIdentity = uniqueIdentity;
				this.auxiliary = auxiliary;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual StateGraphVertex createStateGraphVertex()
			{
				if (auxiliary)
					return enclosingInstance.createAuxTable(tableName, uniqueIdentity);
				return enclosingInstance.createTable(tableName, uniqueIdentity);
			}
		}

		public class ViewsFactory : IStateGraphVertexFactory
		{
			private System.String viewName;
			private IUniqueIdentity uniqueIdentity;
			private Schema enclosingInstance;

			internal ViewsFactory(System.String viewName, IUniqueIdentity uniqueIdentity, Schema enclosingInstance)
			{
				this.viewName = viewName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual StateGraphVertex createStateGraphVertex()
			{
				return enclosingInstance.createView(viewName, uniqueIdentity);
			}
		}

		public class StoredProcedurePackagesFactory : IStateGraphVertexFactory
		{
			private System.String storedProcedurePackageName;
			private IUniqueIdentity uniqueIdentity;
			private Schema enclosingInstance;

			internal StoredProcedurePackagesFactory(System.String storedProcedurePackageName, IUniqueIdentity uniqueIdentity, Schema enclosingInstance)
			{
				this.storedProcedurePackageName = storedProcedurePackageName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual StateGraphVertex createStateGraphVertex()
			{
				return enclosingInstance.createStoredProcedurePackage(storedProcedurePackageName, uniqueIdentity);
			}
		}

		/// <summary>
		/// Hands each table, view or stored procedure package to the dependent-first visitor.
		/// </summary>
		private class DataModelVisitorAcceptorConsumer : ITableConsumer, IViewConsumer, IStoredProcedurePackageConsumer
		{
			private IDataModelDependentFirstVisitor dataModelVisitor;

			internal DataModelVisitorAcceptorConsumer(IDataModelDependentFirstVisitor dataModelVisitor)
			{
				this.dataModelVisitor = dataModelVisitor;
			}

			public virtual void  consumeTable(ITable table)
			{
				table.accept(dataModelVisitor);
			}

			public virtual void  consumeView(IView view)
			{
				view.accept(dataModelVisitor);
			}

			public virtual void  consumeStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage)
			{
				storedProcedurePackage.accept(dataModelVisitor);
			}
		}

		/// <summary>
		/// Looks for a constraint name in each table it is handed.
		/// </summary>
		private class ConstraintNameFinder : ITableConsumer
		{
			internal const int NON_INDEX = 0;
			internal const int NON_INDEX_WITH_ALL_STATES = 1;
			internal const int INDEX = 2;

			private System.String constraintName;
			private int kind;
			internal bool found = false;

			internal ConstraintNameFinder(System.String constraintName, int kind)
			{
				this.constraintName = constraintName;
				this.kind = kind;
			}

			public virtual void  consumeTable(ITable table)
			{
				Table concreteTable = (Table) table;
				switch (kind)
				{
					case NON_INDEX:
						found = found || concreteTable.containsNonIndexConstraint(constraintName);
						break;
					case NON_INDEX_WITH_ALL_STATES:
						found = found || concreteTable.containsNonIndexConstraintWithAllStates(constraintName);
						break;
					default:
						found = found || concreteTable.containsIndexConstraint(constraintName);
						break;
				}
			}
		}

		/// <summary>
		/// Passes on every database but the schema's own.
		/// </summary>
		private class CandidateDatabaseConsumer : IDatabaseConsumer
		{
			private IDatabaseConsumer databaseConsumer;
			private Schema enclosingInstance;

			internal CandidateDatabaseConsumer(IDatabaseConsumer databaseConsumer, Schema enclosingInstance)
			{
				this.databaseConsumer = databaseConsumer;
				this.enclosingInstance = enclosingInstance;
			}

			public virtual void  consumeDatabase(IDatabase database)
			{
				if (database != enclosingInstance.owningDatabase)
					databaseConsumer.consumeDatabase(database);
			}
		}

		private class CandidateDatabaseCounter : IDatabaseConsumer
		{
			internal int count = 0;

			public virtual void  consumeDatabase(IDatabase database)
			{
				count++;
			}
		}

		/// <summary>
		/// Keeps the first element whose defined traceability link has the source identifier
		/// looked for.
		/// </summary>
		private class LinkedElementFinder : DataModelVisitor, IDataModelDependentFirstVisitor
		{
			private IUniqueIdentity sourceUniqueIdentity;
			internal IAbstractDataModelElement foundDataModelElement = null;

			internal LinkedElementFinder(IUniqueIdentity sourceUniqueIdentity)
			{
				this.sourceUniqueIdentity = sourceUniqueIdentity;
			}

			private void  match(IAbstractDataModelElement dataModelElement)
			{
				if (foundDataModelElement == null && dataModelElement.TraceabilityLink != null && dataModelElement.TraceabilityLink.Defined && dataModelElement.TraceabilityLink.SourceUniqueIdentity.Identifier.Equals(sourceUniqueIdentity.Identifier))
					foundDataModelElement = dataModelElement;
			}

			public override void  visit(ITable table)
			{
				match(table);
			}

			public override void  visit(IAUXTable auxtable)
			{
				match(auxtable);
			}

			public override void  visit(IView view)
			{
				match(view);
			}

			public override void  visit(IColumn column)
			{
				match(column);
			}

			public override void  visit(IRelationship relationship)
			{
				match(relationship);
			}

			public override void  visit(IUniqueConstraint uniqueConstraint)
			{
				match(uniqueConstraint);
			}

			public override void  visit(IReferenceConstraint referenceConstraint)
			{
				match(referenceConstraint);
			}
		}
	}
}
