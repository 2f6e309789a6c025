/*
 * Holds a data model as a graph built on the DataGraph base and its state pool: a name-keyed map
 * of databases, a name-keyed map of domain packages, and one void database kept outside both maps.
 * Callers add, find, rename and remove databases and packages through the maps. Internal lookups
 * turn interface objects into their concrete Database, Table, Column and constraint instances by
 * walking owner links up to a database. Focus queries cast the base graph's focal vertex to the
 * requested interface. Implicit relationships and view dependencies can be promoted to explicit
 * ones and back, and visitors walk the void database, the named databases, the domain packages and
 * then the model itself.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	using System.Collections;
	using DataModelElementFindVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.DataModelElementFindVisitor;
	using DataGraph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DataGraph;
	using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
	using IDataGraph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraph;
	using IGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor;
	using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
	using IAcceptGraphBuilder = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IAcceptGraphBuilder;
	using IDataModelCollectingDependentFirstVisitorAndAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelCollectingDependentFirstVisitorAndAcceptor;
	using DataModelCollectingDependentFirstVisitorAndAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.DataModelCollectingDependentFirstVisitorAndAcceptor;
	using IIdentifierCounter = com.rational.rose.dm.core.collaboration.model.core.identifier.IIdentifierCounter;
	using IdentifierDefinitionFactory = com.rational.rose.dm.core.collaboration.model.core.identifier.IdentifierDefinitionFactory;
	using IStateGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IStateGraphVisitorAcceptor;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using IGraphFocus = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphFocus;
	using IGraph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraph;
	using IStateGraph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraph;
	using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
	using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
	using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
	using IStatePool = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IStatePool;
	using IGraphConfiguration = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfiguration;
	using MutableBoolean = com.rational.rose.dm.util.MutableBoolean;
	public class DataModel : DataGraph, IDataModel
	{
		/// <summary>
		/// Defaults to true through the field initialiser; nothing in this class reads it, so it
		/// only carries the flag for callers.
		/// </summary>
		virtual public bool RootSchemaModifiable
		{
			get
			{
				return isRootSchemaModifiable_Renamed_Field;
			}
			
			set
			{
				isRootSchemaModifiable_Renamed_Field = value;
			}
			
		}
		/// <summary>
		/// Setting a new counter also re-initialises the identifier definition of every database in
		/// the map and of the void database. The field is assigned before that loop, so any read of
		/// this property during re-initialisation already sees the new counter. The void database
		/// is handled separately because enumerateDatabases only covers the map.
		/// </summary>
		virtual public IIdentifierCounter IdentifierDefinitionState
		{
			get
			{
				return identifierDefinitionState;
			}
			
			set
			{
				identifierDefinitionState = value;
				enumerateDatabases(new AnonymousClassIDatabaseConsumer(this));
				if (voidDatabase != null)
					voidDatabase.initializeIdentifierDefinitionWithNewCounter();
			}
			
		}
		/// <summary>
		/// Identity handed to the void database and used as the default identity when a database or
		/// domain package is added without one.
		/// </summary>
		virtual internal IUniqueIdentity VoidUniqueIdentity
		{
			get
			{
				return voidUniqueIdentity;
			}
			
		}
        /// <summary>
        /// Only stored and exposed here; the constructors receive it and nothing else in this class
        /// reads it.
        /// </summary>
        virtual internal ITraceabilityLink VoidTraceabilityLink
		{
			get
			{
				return voidTraceabilityLink;
			}
			
		}
		/// <summary>
		/// Builds a new array on each call by casting every unique focal origin vertex to
		/// IDatabase. If one of those vertices is not a database, the cast throws
		/// InvalidCastException. With no focal origins the result is an empty array.
		/// </summary>
		virtual public IDatabase[] DatabasesContainingFocalElements
		{
			get
			{
				int numberOfElements = UniqueFocalOriginVertices.Length;
				IDatabase[] databases = new IDatabase[numberOfElements];
				for (int ctr = 0; ctr < numberOfElements; ctr++)
					databases[ctr] = (IDatabase) UniqueFocalOriginVertices[ctr];
				return databases;
			}
			
		}
		virtual internal IDataModel DataModelInterface
		{
			get
			{
				return this;
			}
			
		}
		/// <summary>
		/// Each single-element Focal property casts the same focal vertex object to a different
		/// interface. A caller should check the matching HasFocus predicate first, because a
		/// non-null focal object of another kind makes the cast throw InvalidCastException.
		/// </summary>
		virtual public IDatabase FocalDatabase
		{
			get
			{
				return (IDatabase) FocalGraphVertexObject;
			}
			
		}
		virtual public IDomainPackage FocalDomainPackage
		{
			get
			{
				return (IDomainPackage) FocalGraphVertexObject;
			}
			
		}
		virtual public ISchema FocalSchema
		{
			get
			{
				return (ISchema) FocalGraphVertexObject;
			}
			
		}
		virtual public ITable FocalTable
		{
			get
			{
				return (ITable) FocalGraphVertexObject;
			}
			
		}
		/// <summary>
		/// Asks the base graph for focal objects under code 15, the same code tableHasFocus
		/// compares against, and casts them one at a time into a new ITable array. The lookup is
		/// repeated on every pass, so its result must stay stable while the loop runs.
		/// </summary>
		virtual public ITable[] FocalTables
		{
			get
			{
				ITable[] tabiArray = new ITable[getFocalGraphVertexObjects((sbyte) 15).Length];
				for (int ctr = 0; ctr < tabiArray.Length; ctr++)
					tabiArray[ctr] = (ITable) getFocalGraphVertexObjects((sbyte) 15)[ctr];
				return tabiArray;
			}
			
		}
		virtual public ITableSpace FocalTableSpace
		{
			get
			{
				return (ITableSpace) FocalGraphVertexObject;
			}
			
		}
		/// <summary>
		/// Casts the whole returned array in one step. That only works when the array's runtime
		/// element type is assignment-compatible with ITableSpace, unlike FocalTables and
		/// FocalViews, which cast element by element.
		/// </summary>
		virtual public ITableSpace[] FocalTableSpaces
		{
			get
			{
				return (ITableSpace[]) getFocalGraphVertexObjects();
			}
			
		}
		virtual public ITableSpaceDependency FocalTableSpaceDependency
		{
			get
			{
				return (ITableSpaceDependency) FocalGraphVertexObject;
			}
			
		}
		virtual public IDomain FocalDomain
		{
			get
			{
				return (IDomain) FocalGraphVertexObject;
			}
			
		}
		/// <summary>
		/// Casts the whole array in one step, like FocalTableSpaces, so the runtime element type of
		/// the returned array must be compatible with IDomain.
		/// </summary>
		virtual public IDomain[] FocalDomains
		{
			get
			{
				return (IDomain[]) getFocalGraphVertexObjects();
			}
			
		}
		virtual public IIndexConstraint FocalIndexConstraint
		{
			get
			{
				return (IIndexConstraint) FocalGraphVertexObject;
			}
			
		}
		virtual public IColumn FocalColumn
		{
			get
			{
				return (IColumn) FocalGraphVertexObject;
			}
			
		}
		virtual public IRelationship FocalRelationship
		{
			get
			{
				return (IRelationship) FocalGraphVertexObject;
			}
			
		}
		virtual public IUniqueConstraint FocalUniqueConstraint
		{
			get
			{
				return (IUniqueConstraint) FocalGraphVertexObject;
			}
			
		}
		virtual public IReferenceConstraint FocalReferenceConstraint
		{
			get
			{
				return (IReferenceConstraint) FocalGraphVertexObject;
			}
			
		}
		virtual public IValueConstraint FocalValueConstraint
		{
			get
			{
				return (IValueConstraint) FocalGraphVertexObject;
			}
			
		}
		virtual public ITrigger FocalTrigger
		{
			get
			{
				return (ITrigger) FocalGraphVertexObject;
			}
			
		}
		virtual public IImplicitRelationship FocalImplicitRelationship
		{
			get
			{
				return (IImplicitRelationship) FocalGraphVertexObject;
			}
			
		}
		virtual public IViewDependency FocalViewDependency
		{
			get
			{
				return (IViewDependency) FocalGraphVertexObject;
			}
			
		}
		virtual public IImplicitViewDependency FocalImplicitViewDependency
		{
			get
			{
				return (IImplicitViewDependency) FocalGraphVertexObject;
			}
			
		}
		virtual public IStoredProcedurePackage FocalStoredProcedurePackage
		{
			get
			{
				return (IStoredProcedurePackage) FocalGraphVertexObject;
			}
			
		}
		/// <summary>
		/// Cast of the whole array, with the same runtime element-type requirement as
		/// FocalTableSpaces.
		/// </summary>
		virtual public IStoredProcedurePackage[] FocalStoredProcedurePackages
		{
			get
			{
				return (IStoredProcedurePackage[]) getFocalGraphVertexObjects();
			}
			
		}
		virtual public IStoredProcedure FocalStoredProcedure
		{
			get
			{
				return (IStoredProcedure) FocalGraphVertexObject;
			}
			
		}
		/// <summary>
		/// Cast of the whole array, with the same runtime element-type requirement as
		/// FocalTableSpaces.
		/// </summary>
		virtual public IStoredProcedure[] FocalStoredProcedures
		{
			get
			{
				return (IStoredProcedure[]) getFocalGraphVertexObjects();
			}
			
		}
		virtual public IView FocalView
		{
			get
			{
				return (IView) FocalGraphVertexObject;
			}
			
		}
		/// <summary>
		/// Uses code 11, the code viewHasFocus checks, and copies the results into a new IView
		/// array by casting each element separately.
		/// </summary>
		virtual public IView[] FocalViews
		{
			get
			{
				IView[] viewiArray = new IView[getFocalGraphVertexObjects((sbyte) 11).Length];
				for (int ctr = 0; ctr < viewiArray.Length; ctr++)
					viewiArray[ctr] = (IView) getFocalGraphVertexObjects((sbyte) 11)[ctr];
				return viewiArray;
			}
			
		}
		/// <summary>
		/// Map created once in InitBlock and exposed by reference, so changes callers make to it
		/// are shared by every user of this model.
		/// </summary>
		virtual public NameHashMap ShortenNameMap
		{
			get
			{
				return shortenNameMap;
			}
			
		}
		/// <summary>
		/// Creates the two name-keyed maps and the name map. Both constructors call this before
		/// anything else, so the maps exist before initialize creates the void database, which
		/// receives this model.
		/// </summary>
		private void  InitBlock()
		{
			databases = createDatabaseHashMap();
			domainPackages = createDomainPackageHashMap();
			shortenNameMap = new NameHashMap();
		}
		virtual public string ModelName
		{
			get
			{
				return modelName;
			}
			
			set
			{
				modelName = value;
			}
			
		}
		/// <summary>
		/// Named databases keyed by name. The void database is never stored here, so every query
		/// over "all databases" also checks voidDatabase separately.
		/// </summary>
		private DatabaseHashMap databases;
		private DomainPackageHashMap domainPackages;
		/// <summary>
		/// Created by initialize through addVoidDatabase. Several methods still test it for null
		/// before use.
		/// </summary>
		private Database voidDatabase;
		private IUniqueIdentity voidUniqueIdentity;
		private ITraceabilityLink voidTraceabilityLink;
		private IIdentifierCounter identifierDefinitionState;
		private string modelName;
		private NameHashMap shortenNameMap;
		private bool isRootSchemaModifiable_Renamed_Field = true;
		
		/// <summary>
		/// Order matters here: the maps are built first, then the void identity and link are
		/// stored, and only then is the void database created. createVoidDatabase reads
		/// VoidUniqueIdentity, so it must run after the field assignment.
		/// </summary>
		internal DataModel(IUniqueIdentity voidUniqueIdentity, ITraceabilityLink voidTraceabilityLink, IStatePool statePool):base(statePool)
		{
			InitBlock();
			this.voidUniqueIdentity = voidUniqueIdentity;
			this.voidTraceabilityLink = voidTraceabilityLink;
			initialize();
		}
		
		/// <summary>
		/// Same steps as the other constructor; the only difference is that the graph configuration
		/// is passed to the base class.
		/// </summary>
		internal DataModel(IUniqueIdentity voidUniqueIdentity, ITraceabilityLink voidTraceabilityLink, IStatePool statePool, IGraphConfiguration graphConfiguration):base(statePool, graphConfiguration)
		{
			InitBlock();
			this.voidUniqueIdentity = voidUniqueIdentity;
			this.voidTraceabilityLink = voidTraceabilityLink;
			initialize();
		}
		
		private void  initialize()
		{
			addVoidDatabase();
		}
		
		/// <summary>
		/// Resolves a column interface to its concrete Column by going from the column to its
		/// owning entity, then its schema, then its database, and asking that concrete entity for
		/// the column.
		/// </summary>
		internal virtual Column getColumn(IColumn columnInterface)
		{
			return getColumnOwningEntity(columnInterface).getColumn(columnInterface);
		}
		
		/// <summary>
		/// Goes from the table's owning schema to its owning database, then lets the concrete
		/// Database resolve the table.
		/// </summary>
		internal virtual Table getTable(ITable tableInterface)
		{
			return getDatabase(tableInterface.getOwningSchema().OwningDatabase).getTable(tableInterface);
		}
		
		/// <summary>
		/// Uses the first key column (index 0) to find the owning entity and casts that entity to
		/// Table. The constraint must therefore have at least one key column, and that column's
		/// owner must be a Table or the cast throws.
		/// </summary>
		internal virtual UniqueConstraint getUniqueConstraint(IUniqueConstraint uniqueConstraintInterface)
		{
			return ((Table) getColumnOwningEntity(uniqueConstraintInterface.getColumnFromKeyAt(0))).getUniqueConstraint(uniqueConstraintInterface);
		}
		
		/// <summary>
		/// Resolves the entity through the chain column → entity → schema → database. Each step
		/// relies on the concrete objects at the level above to look up the next one.
		/// </summary>
		private Entity getColumnOwningEntity(IColumn column)
		{
			IEntity entityInterface = column.getOwningEntity();
			ISchema schemaInterface = entityInterface.getOwningSchema();
			return getDatabase(schemaInterface.OwningDatabase).getSchema(schemaInterface).getEntity(entityInterface);
		}
		
		/// <summary>
		/// Void databases are not in the map, so they are routed to the voidDatabase field. Any
		/// other database is looked up by its current name, which stays valid only as long as
		/// databaseNameChange keeps the map key in step with renames.
		/// </summary>
		internal virtual Database getDatabase(IDatabase database)
		{
			if (database.Void)
				return voidDatabase;
			else
				return databases.get_Renamed(database.getName());
		}
		
		/// <summary>
		/// Looks the package up only by name, with no void case, unlike getDatabase.
		/// </summary>
		internal virtual DomainPackage getDomainPackage(IDomainPackage domainPackage)
		{
			return domainPackages.get_Renamed(domainPackage.getName());
		}
		
		/// <summary>
		/// Replaces any existing void database with a new one. The old instance is simply dropped,
		/// and its contents are not carried over.
		/// </summary>
		public virtual void  addVoidDatabase()
		{
			voidDatabase = createVoidDatabase();
		}
		
		/// <summary>
		/// Generates a name that is not yet in the map (see createDatabaseName) and adds a database
		/// under it with the void identity.
		/// </summary>
		public virtual IDatabase addDatabase()
		{
			return addDatabase(createDatabaseName());
		}
		
		public virtual IDatabase addDatabase(System.String databaseName)
		{
			return addDatabase(databaseName, this.VoidUniqueIdentity);
		}
		
		/// <summary>
		/// Gives the map a DatabaseFactory rather than a finished Database. The factory's
		/// createStateGraphVertex builds the concrete Database through createDatabase, and the
		/// map's put returns the IDatabase for the caller.
		/// </summary>
		public virtual IDatabase addDatabase(System.String databaseName, IUniqueIdentity uniqueIdentity)
		{
			return databases.put(databaseName, new DatabaseFactory(databaseName, uniqueIdentity, this));
		}
		
		/// <summary>
		/// Moves an existing entry to its new key so that later name lookups still find the
		/// database after a rename.
		/// </summary>
		internal virtual void  databaseNameChange(System.String originalDatabaseName, System.String newDatabaseName)
		{
			databases.changeKey(originalDatabaseName, newDatabaseName);
		}
		
		/// <summary>
		/// Goes through the map's enumerateExistent, whereas containsSchema and the visitor
		/// traversal use enumerate. The void database is never included here.
		/// </summary>
		public virtual void  enumerateDatabases(IDatabaseConsumer databaseConsumer)
		{
			databases.enumerateExistent(databaseConsumer);
		}
		
		internal virtual void  domainPackageNameChange(System.String originalDomainPackageName, System.String newDomainPackageName)
		{
			domainPackages.changeKey(originalDomainPackageName, newDomainPackageName);
		}
		
		public virtual IDomainPackage addDomainPackage()
		{
			return addDomainPackage(createDomainPackageName());
		}
		
		public virtual IDomainPackage addDomainPackage(System.String domainPackageName)
		{
			return addDomainPackage(domainPackageName, this.VoidUniqueIdentity);
		}
		
		/// <summary>
		/// Same factory pattern as addDatabase: the DomainPackageFactory builds the concrete
		/// DomainPackage through createDomainPackage.
		/// </summary>
		public virtual IDomainPackage addDomainPackage(System.String domainPackageName, IUniqueIdentity uniqueIdentity)
		{
			return domainPackages.put(domainPackageName, new DomainPackageFactory(domainPackageName, uniqueIdentity, this));
		}
		
		public virtual void  enumerateDomainPackages(IDomainPackageConsumer domainPackageConsumer)
		{
			domainPackages.enumerateExistent(domainPackageConsumer);
		}
		
		/// <summary>
		/// Gives the consumer the schemata of every named database first and then those of the void
		/// database, so a consumer that depends on order sees the void database's schemata last.
		/// </summary>
		public virtual void  enumerateSchemata(ISchemaConsumer schemaConsumer)
		{
			enumerateDatabases(new AnonymousClassIDatabaseConsumer1(schemaConsumer, this));
			if (voidDatabase != null)
				voidDatabase.enumerateSchemata(schemaConsumer);
		}
		
		/// <summary>
		/// The consumer callbacks cannot return a value, so they write into a shared MutableBoolean
		/// that only ever moves from false to true. The map enumeration does not stop at the first
		/// match. The void database is checked afterwards because it is not in the map.
		/// </summary>
		public virtual bool containsSchema(System.String schemaName)
		{
			MutableBoolean booleanReturnValue = new MutableBoolean(false);
			databases.enumerate(new AnonymousClassIDatabaseConsumer2(schemaName, booleanReturnValue, this));
			if (voidDatabase != null && voidDatabase.containsSchema(schemaName))
				booleanReturnValue.setAsTrue();
			return booleanReturnValue.True;
		}
		
		/// <summary>
		/// Same pattern as containsSchema, with the void database again checked after the map.
		/// </summary>
		public virtual bool containsTableSpace(System.String tableSpaceName)
		{
			MutableBoolean booleanReturnValue = new MutableBoolean(false);
			databases.enumerate(new AnonymousClassIDatabaseConsumer3(tableSpaceName, booleanReturnValue, this));
			if (voidDatabase != null && voidDatabase.containsTableSpace(tableSpaceName))
				booleanReturnValue.setAsTrue();
			return booleanReturnValue.True;
		}
		
		/// <summary>
		/// A package counts only when its DBMS code equals the argument and it contains the domain
		/// name. For example, a domain held only in a package with a different DBMS returns false.
		/// </summary>
		public virtual bool containsDomain(System.String domainName, sbyte DBMS)
		{
			MutableBoolean booleanReturnValue = new MutableBoolean(false);
			domainPackages.enumerate(new AnonymousClassIDomainPackageConsumer(DBMS, domainName, booleanReturnValue, this));
			return booleanReturnValue.True;
		}
		
		/// <summary>
		/// Gathers every domain with this name from packages whose DBMS matches, in enumeration
		/// order, and returns the first. If no package matches, the list is empty and indexing
		/// element 0 throws ArgumentOutOfRangeException instead of returning null.
		/// </summary>
		public virtual IDomain getDomain(System.String domainName, sbyte DBMS)
		{
			IDomain returnValue = null;
			System.Collections.ArrayList domainVector = new System.Collections.ArrayList(10);
			domainPackages.enumerate(new AnonymousClassIDomainPackageConsumer1(DBMS, domainName, domainVector, this));
			return returnValue = (IDomain) domainVector[0];
		}
		
		public virtual IDatabase getDatabase(System.String databaseName)
		{
			return databases.get_Renamed(databaseName);
		}
		
		/// <summary>
		/// The overload with no arguments returns the void database, not a named one.
		/// </summary>
		public virtual IDatabase getDatabase()
		{
			return voidDatabase;
		}
		
		public virtual IDomainPackage getDomainPackage(System.String domainPackageName)
		{
			return domainPackages.get_Renamed(domainPackageName);
		}
		
		/// <summary>
		/// Removes only from the named map. The void database cannot be removed this way because it
		/// is never a map entry.
		/// </summary>
		public virtual IDatabase removeDatabase(System.String databaseName)
		{
			return databases.remove(databaseName);
		}
		
		public virtual IDomainPackage removeDomainPackage(System.String domainPackageName)
		{
			return domainPackages.remove(domainPackageName);
		}
		
		public virtual bool containsDatabase(System.String databaseName)
		{
			return databases.containsKey(databaseName);
		}
		
		public virtual bool containsDomainPackage(System.String domainPackageName)
		{
			return domainPackages.containsKey(domainPackageName);
		}
		
		/// <summary>
		/// Each HasFocus predicate compares the base graph's focal vertex class code with its own
		/// constant, and every predicate here uses a different constant. tableHasFocus and
		/// viewHasFocus share their codes with FocalTables and FocalViews.
		/// </summary>
		public virtual bool databaseHasFocus()
		{
			return FocalGraphVertexClass == 4;
		}
		
		public virtual bool domainPackageHasFocus()
		{
			return FocalGraphVertexClass == 0;
		}
		
		public virtual bool schemaHasFocus()
		{
			return FocalGraphVertexClass == 7;
		}
		
		public virtual bool tableHasFocus()
		{
			return FocalGraphVertexClass == 15;
		}
		
		public virtual bool tableSpaceHasFocus()
		{
			return FocalGraphVertexClass == 5;
		}
		
		public virtual bool tableSpaceDependencyHasFocus()
		{
			return FocalGraphVertexClass == 6;
		}
		
		public virtual bool domainHasFocus()
		{
			return FocalGraphVertexClass == 1;
		}
		
		public virtual bool indexConstraintHasFocus()
		{
			return FocalGraphVertexClass == 22;
		}
		
		public virtual bool columnHasFocus()
		{
			return FocalGraphVertexClass == 16;
		}
		
		public virtual bool relationshipHasFocus()
		{
			return FocalGraphVertexClass == 21;
		}
		
		public virtual bool uniqueConstraintHasFocus()
		{
			return FocalGraphVertexClass == 19;
		}
		
		public virtual bool referenceConstraintHasFocus()
		{
			return FocalGraphVertexClass == 20;
		}
		
		public virtual bool valueConstraintHasFocus()
		{
			return FocalGraphVertexClass == 18;
		}
		
		public virtual bool triggerHasFocus()
		{
			return FocalGraphVertexClass == 17;
		}
		
		public virtual bool implicitRelationshipHasFocus()
		{
			return FocalGraphVertexClass == 23;
		}
		
		public virtual bool viewDependencyHasFocus()
		{
			return FocalGraphVertexClass == 24;
		}
		
		public virtual bool implicitViewDependencyHasFocus()
		{
			return FocalGraphVertexClass == 12;
		}
		
		public virtual bool storedProcedurePackageHasFocus()
		{
			return FocalGraphVertexClass == 8;
		}
		
		public virtual bool storedProcedureHasFocus()
		{
			return FocalGraphVertexClass == 9;
		}
		
		public virtual bool viewHasFocus()
		{
			return FocalGraphVertexClass == 11;
		}
		
		/// <summary>
		/// Turns an implicit relationship into an explicit foreign key. First it copies the unique
		/// constraint's columns into the referencing table. It adds those columns as a primary key
		/// only when the relationship is identifying and the table has no primary key yet. Then it
		/// creates the foreign key, moves state, identity and traceability across, removes the
		/// implicit relationship from its table by name, and marks the explicit one changed. The
		/// implicit relationship's initial state is reset last, after all its values have been
		/// read.
		/// </summary>
		public virtual IExplicitRelationship promoteRelationship(IImplicitRelationship implicitRelationship, IUniqueConstraint owningUniqueConstraintInterface)
		{
			ITable tableInterface = implicitRelationship.getReferenceConstraintOwningTable();
			// getUniqueConstraint resolves the interface to the concrete constraint so that its
			// Columns can serve as templates for the new columns.
			IColumn[] columns = tableInterface.addColumnsLikeX(getUniqueConstraint(owningUniqueConstraintInterface).Columns);
			if (implicitRelationship.IdentifyingRelationship && !tableInterface.containsPrimaryKeyConstraint())
				tableInterface.addPrimaryKeyConstraint(columns);
			IExplicitRelationship explicitRelationship = (IExplicitRelationship) tableInterface.addForeignKeyConstraint(owningUniqueConstraintInterface, columns).getRelationship();
			implicitRelationship.transferState(explicitRelationship);
			// The removal uses the implicit relationship's name, so the name must still be valid
			// at this step, after transferState has run.
			implicitRelationship.getUniqueConstraintOwningTable().removeImplicitRelationship(implicitRelationship.getName());
			explicitRelationship.setUniqueIdentity(implicitRelationship.getUniqueIdentity());
			explicitRelationship.TraceabilityLink = implicitRelationship.TraceabilityLink;
            explicitRelationship.changed();
			implicitRelationship.resetInitialState();
			return explicitRelationship;
		}
		
		/// <summary>
		/// Creates a new implicit relationship from the unique-constraint table to the referencing
		/// table and links it back to the explicit relationship. It then moves state, identity and
		/// traceability across. Finally it removes each key column of the reference constraint that
		/// is no longer part of any foreign key.
		/// </summary>
		internal virtual IImplicitRelationship demoteRelationship(IExplicitRelationship explicitRelationship)
		{
			IImplicitRelationship implicitRelationship = explicitRelationship.getUniqueConstraintOwningTable().addImplicitRelationshipTo(explicitRelationship.getReferenceConstraintOwningTable());
			explicitRelationship.AssociatedImplicitRelationship = implicitRelationship;
			// The reference constraint is fetched before transferState runs, and its key columns
			// are walked only after the state and identity have moved.
			IReferenceConstraint constraintInterface = explicitRelationship.getReferenceConstraint();
			explicitRelationship.transferState(implicitRelationship);
			implicitRelationship.setUniqueIdentity(explicitRelationship.getUniqueIdentity());
			implicitRelationship.TraceabilityLink = explicitRelationship.TraceabilityLink;
			constraintInterface.enumerateKey(new AnonymousClassIColumnConsumer(this));
			return implicitRelationship;
		}
		
		/// <summary>
		/// Each incoming constraint is cast to the concrete ViewConstraint, so an interface of any
		/// other implementation throws InvalidCastException. The list's initial capacity of 10 is
		/// not a limit. For example, three constraints give a three-element array.
		/// </summary>
		public virtual IExplicitViewDependency promoteViewDependency(IImplicitViewDependency implicitViewDependency, IViewConstraint[] viewConstraintsInterface)
		{
			System.Collections.ArrayList viewConstraintList = new System.Collections.ArrayList(10);
			for (int ctr = 0; ctr < viewConstraintsInterface.Length; ctr++)
				viewConstraintList.Add(((ViewConstraint) viewConstraintsInterface[ctr]));
			ViewConstraint[] viewConstraints = new ViewConstraint[viewConstraintList.Count];
			viewConstraintList.CopyTo(viewConstraints);
			// The explicit dependency takes the implicit one's name. Afterwards it copies
			// identity, code name and shortened name, and keeps a link back so that
			// demoteViewDependency can find the implicit object again.
			IExplicitViewDependency explicitViewDependency = new ExplicitViewDependency(implicitViewDependency.getName(), viewConstraints);
			implicitViewDependency.transferState(explicitViewDependency);
			implicitViewDependency.Client.removeImplicitViewDependency(implicitViewDependency.getName());
			explicitViewDependency.setUniqueIdentity(implicitViewDependency.getUniqueIdentity());
			explicitViewDependency.setCodeName(implicitViewDependency.getCodeName(), false);
			explicitViewDependency.ShortenName = implicitViewDependency.ShortenName;
			explicitViewDependency.AssociatedImplicitViewDependency = implicitViewDependency;
            explicitViewDependency.changed();
			implicitViewDependency.resetInitialState();
			return explicitViewDependency;
		}
		
		/// <summary>
		/// Does not create anything. It reuses the implicit dependency stored in
		/// AssociatedImplicitViewDependency, so it relies on that link having been set, as
		/// promoteViewDependency does.
		/// </summary>
		public virtual IImplicitViewDependency demoteViewDependency(IExplicitViewDependency explicitViewDependency)
		{
			IImplicitViewDependency implicitViewDependency = explicitViewDependency.AssociatedImplicitViewDependency;
			explicitViewDependency.transferState(implicitViewDependency);
			implicitViewDependency.setUniqueIdentity(explicitViewDependency.getUniqueIdentity());
			return implicitViewDependency;
		}
		
		/// <summary>
		/// Delegates to the void database, so it needs the void database to exist, which initialize
		/// ensures.
		/// </summary>
		public virtual System.String[] querySupportedDatabaseTypeNames()
		{
			return voidDatabase.querySupportedDatabaseTypeNames();
		}
		
		/// <summary>
		/// Never returns null. A search that finds nothing ends with
		/// DataModelElementDoesNotExistException.
		/// </summary>
		public virtual IAbstractDataModelElement find(IUniqueIdentity uniqueIdentity)
		{
			return findDataModelElement(uniqueIdentity);
		}
		
		/// <summary>
		/// A new find visitor is built for each call and run over this model as a visitor acceptor.
		/// Its null result is then turned into an exception.
		/// </summary>
		private IAbstractDataModelElement findDataModelElement(IUniqueIdentity uniqueIdentity)
		{
			return convertNullToDataModelElementDoesNotExistException(createDataModelElementFindVisitor(uniqueIdentity).find((IDataModelVisitorAcceptor) this));
		}
		
		private IAbstractDataModelElement convertNullToDataModelElementDoesNotExistException(IAbstractDataModelElement abstractDataModelElementInterface)
		{
			if (abstractDataModelElementInterface == null)
				throw createDataModelElementDoesNotExistException();
			return abstractDataModelElementInterface;
		}
		
		private DataModelElementDoesNotExistException createDataModelElementDoesNotExistException()
		{
			return new DataModelElementDoesNotExistException();
		}
		
		private DataModelElementFindVisitor createDataModelElementFindVisitor(IUniqueIdentity uniqueIdentity)
		{
			return new DataModelElementFindVisitor(uniqueIdentity);
		}
		
		private Database createDatabase(System.String databaseName, IUniqueIdentity uniqueIdentity)
		{
			return new Database(databaseName, uniqueIdentity, this);
		}
		
		private DomainPackage createDomainPackage(System.String domainPackageName, IUniqueIdentity uniqueIdentity)
		{
			return new DomainPackage(domainPackageName, uniqueIdentity, this);
		}
		
		/// <summary>
		/// The void database uses the model's void identity and is a DatabaseVoid instance, which
		/// is what getDatabase's Void check distinguishes.
		/// </summary>
		private Database createVoidDatabase()
		{
			return new DatabaseVoid(this.VoidUniqueIdentity, this);
		}
		
		/// <summary>
		/// Builds a fresh default identifier definition on the shared counter on each pass and
		/// repeats until the candidate name is not already a key in the database map.
		/// </summary>
		private System.String createDatabaseName()
		{
			System.String databaseName;
			do 
			{
				databaseName = IdentifierDefinitionFactory.createDefaultIdentifierDefinition(identifierDefinitionState).createDatabaseIdentifier();
			}
			while (containsDatabase(databaseName));
			return databaseName;
		}
		
		/// <summary>
		/// Same loop as createDatabaseName, but it produces domain package identifiers and checks
		/// them against the package map.
		/// </summary>
		private System.String createDomainPackageName()
		{
			System.String domainPackageName;
			do 
			{
				domainPackageName = IdentifierDefinitionFactory.createDefaultIdentifierDefinition(identifierDefinitionState).createDomainPackageIdentifier();
			}
			while (containsDomainPackage(domainPackageName));
			return domainPackageName;
		}
		
		private DatabaseHashMap createDatabaseHashMap()
		{
			return new DatabaseHashMap();
		}
		
		private DomainPackageHashMap createDomainPackageHashMap()
		{
			return new DomainPackageHashMap();
		}
		
		/// <summary>
		/// Runs in two stages. A collecting visitor is first driven through the dependent-first
		/// traversal. That collector is then asked to accept the guardian-first visitor, so the
		/// caller's visitor is fed by the collector and not by the graph directly. The inner accept
		/// already clears visitation memory, and it is cleared again at the end.
		/// </summary>
		public virtual void  accept(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			IDataModelCollectingDependentFirstVisitorAndAcceptor collectingVisitor = new DataModelCollectingDependentFirstVisitorAndAcceptor();
			accept((IDataModelDependentFirstVisitor) collectingVisitor);
			((IDataModelVisitorAcceptor) collectingVisitor).accept(dataModelVisitor);
			clearVisitationMemory();
		}
		
		/// <summary>
		/// Visits only the model object itself. No database, package or child is visited, and
		/// visitation memory is left as it is.
		/// </summary>
		public virtual void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit((IDataModel) this);
		}
		
		/// <summary>
		/// The order is the void database, then every named database, then every domain package,
		/// and the model itself comes last, after all its parts. Visitation memory is cleared at
		/// the end so that the next traversal starts fresh.
		/// </summary>
		public virtual void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (voidDatabase != null)
				voidDatabase.accept(dataModelVisitor);
			databases.enumerate(new AnonymousClassIDatabaseConsumer4(dataModelVisitor, this));
			domainPackages.enumerate(new AnonymousClassIDomainPackageConsumer2(dataModelVisitor, this));
			((IDataModelVisitor) dataModelVisitor).visit((IDataModel) this);
			clearVisitationMemory();
		}
		
		/// <summary>
		/// Consumer used by the IdentifierDefinitionState setter to reset each database's
		/// identifier definition.
		/// </summary>
		private class AnonymousClassIDatabaseConsumer : IDatabaseConsumer
		{
			public AnonymousClassIDatabaseConsumer(DataModel enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DataModel enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private DataModel enclosingInstance;
			public virtual void  consumeDatabase(IDatabase database)
			{
				database.initializeIdentifierDefinitionWithNewCounter();
			}
		}
		/// <summary>
		/// Captures a name and an identity so that the database map can build the concrete Database
		/// through the enclosing model when it needs the vertex.
		/// </summary>
		public class DatabaseFactory : IStateGraphVertexFactory
		{
			public DatabaseFactory(System.String databaseName, IUniqueIdentity uniqueIdentity, DataModel enclosingInstance)
			{
				InitBlock(databaseName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(System.String databaseName, IUniqueIdentity uniqueIdentity, DataModel enclosingInstance)
			{
				this.databaseName = databaseName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.String databaseName;
			private IUniqueIdentity uniqueIdentity;
			private DataModel enclosingInstance;
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createDatabase(databaseName, uniqueIdentity);
			}
		}
		/// <summary>
		/// Counterpart of DatabaseFactory for domain packages, building them through
		/// createDomainPackage.
		/// </summary>
		public class DomainPackageFactory : IStateGraphVertexFactory
		{
			public DomainPackageFactory(System.String domainPackageName, IUniqueIdentity uniqueIdentity, DataModel enclosingInstance)
			{
				InitBlock(domainPackageName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(System.String domainPackageName, IUniqueIdentity uniqueIdentity, DataModel enclosingInstance)
			{
				this.domainPackageName = domainPackageName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.String domainPackageName;
			private IUniqueIdentity uniqueIdentity;
			private DataModel enclosingInstance;
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createDomainPackage(domainPackageName, uniqueIdentity);
			}
		}
		/// <summary>
		/// Forwards the outer schema consumer to each database's own schema enumeration.
		/// </summary>
		private class AnonymousClassIDatabaseConsumer1 : IDatabaseConsumer
		{
			public AnonymousClassIDatabaseConsumer1(ISchemaConsumer schemaConsumer, DataModel enclosingInstance)
			{
				InitBlock(schemaConsumer, enclosingInstance);
			}
			private void  InitBlock(ISchemaConsumer schemaConsumer, DataModel enclosingInstance)
			{
				this.schemaConsumer = schemaConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ISchemaConsumer schemaConsumer;
			private DataModel enclosingInstance;
			public virtual void  consumeDatabase(IDatabase database)
			{
				database.enumerateSchemata(schemaConsumer);
			}
		}
		/// <summary>
		/// Sets the shared flag when a database holds the schema. It never clears the flag, so one
		/// match anywhere makes the final answer true.
		/// </summary>
		private class AnonymousClassIDatabaseConsumer2 : IDatabaseConsumer
		{
			public AnonymousClassIDatabaseConsumer2(System.String schemaName, MutableBoolean booleanReturnValue, DataModel enclosingInstance)
			{
				InitBlock(schemaName, booleanReturnValue, enclosingInstance);
			}
			private void  InitBlock(System.String schemaName, MutableBoolean booleanReturnValue, DataModel enclosingInstance)
			{
				this.schemaName = schemaName;
				this.booleanReturnValue = booleanReturnValue;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.String schemaName;
			private MutableBoolean booleanReturnValue;
			private DataModel enclosingInstance;
			public virtual void  consumeDatabase(IDatabase database)
			{
				if (database.containsSchema(schemaName))
					booleanReturnValue.setAsTrue();
			}
		}
		/// <summary>
		/// Sets the shared flag when a database holds the table space. As in the schema consumer,
		/// the flag is never cleared.
		/// </summary>
		private class AnonymousClassIDatabaseConsumer3 : IDatabaseConsumer
		{
			public AnonymousClassIDatabaseConsumer3(System.String tableSpaceName, MutableBoolean booleanReturnValue, DataModel enclosingInstance)
			{
				InitBlock(tableSpaceName, booleanReturnValue, enclosingInstance);
			}
			private void  InitBlock(System.String tableSpaceName, MutableBoolean booleanReturnValue, DataModel enclosingInstance)
			{
				this.tableSpaceName = tableSpaceName;
				this.booleanReturnValue = booleanReturnValue;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.String tableSpaceName;
			private MutableBoolean booleanReturnValue;
			private DataModel enclosingInstance;
			public virtual void  consumeDatabase(IDatabase database)
			{
				if (database.containsTableSpace(tableSpaceName))
					booleanReturnValue.setAsTrue();
			}
		}
		/// <summary>
		/// Both conditions must hold: the package's DBMS code equals the requested one and the
		/// package contains the domain name.
		/// </summary>
		private class AnonymousClassIDomainPackageConsumer : IDomainPackageConsumer
		{
			public AnonymousClassIDomainPackageConsumer(sbyte DBMS, System.String domainName, MutableBoolean booleanReturnValue, DataModel enclosingInstance)
			{
				InitBlock(DBMS, domainName, booleanReturnValue, enclosingInstance);
			}
			private void  InitBlock(sbyte DBMS, System.String domainName, MutableBoolean booleanReturnValue, DataModel enclosingInstance)
			{
				this.DBMS = DBMS;
				this.domainName = domainName;
				this.booleanReturnValue = booleanReturnValue;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private sbyte DBMS;
			private System.String domainName;
			private MutableBoolean booleanReturnValue;
			private DataModel enclosingInstance;
			public virtual void  consumeDomainPackage(IDomainPackage domainPackage)
			{
				if (domainPackage.DBMS == DBMS && domainPackage.containsDomain(domainName))
					booleanReturnValue.setAsTrue();
			}
		}
		/// <summary>
		/// Appends the matching domain from each qualifying package, so the list may hold several
		/// domains with the same name, in enumeration order.
		/// </summary>
		private class AnonymousClassIDomainPackageConsumer1 : IDomainPackageConsumer
		{
			public AnonymousClassIDomainPackageConsumer1(sbyte DBMS, System.String domainName, System.Collections.ArrayList domainVector, DataModel enclosingInstance)
			{
				InitBlock(DBMS, domainName, domainVector, enclosingInstance);
			}
			private void  InitBlock(sbyte DBMS, System.String domainName, System.Collections.ArrayList domainVector, DataModel enclosingInstance)
			{
				this.DBMS = DBMS;
				this.domainName = domainName;
				this.domainVector = domainVector;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private sbyte DBMS;
			private System.String domainName;
			private System.Collections.ArrayList domainVector;
			private DataModel enclosingInstance;
			public virtual void  consumeDomainPackage(IDomainPackage domainPackage)
			{
				if (domainPackage.DBMS == DBMS && domainPackage.containsDomain(domainName))
					domainVector.Add(domainPackage.getDomain(domainName));
			}
		}
		/// <summary>
		/// Used by demoteRelationship. It removes a key column from its entity only when
		/// NotPartOfForeignKey is true, so columns still used by another foreign key stay in place.
		/// </summary>
		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(DataModel enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DataModel enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private DataModel enclosingInstance;
			public virtual void  consumeColumn(IColumn column)
			{
				if (column.NotPartOfForeignKey)
					column.removeFromEntity();
			}
		}
		/// <summary>
		/// Passes the dependent-first visitor to each named database as a visitor acceptor.
		/// </summary>
		private class AnonymousClassIDatabaseConsumer4 : IDatabaseConsumer
		{
			public AnonymousClassIDatabaseConsumer4(IDataModelDependentFirstVisitor dataModelVisitor, DataModel enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, DataModel enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private DataModel enclosingInstance;
			public virtual void  consumeDatabase(IDatabase database)
			{
				((IDataModelVisitorAcceptor) database).accept(dataModelVisitor);
			}
		}
		/// <summary>
		/// Passes the dependent-first visitor to each domain package as a visitor acceptor.
		/// </summary>
		private class AnonymousClassIDomainPackageConsumer2 : IDomainPackageConsumer
		{
			public AnonymousClassIDomainPackageConsumer2(IDataModelDependentFirstVisitor dataModelVisitor, DataModel enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, DataModel enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			public DataModel Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private DataModel enclosingInstance;
			public virtual void  consumeDomainPackage(IDomainPackage domainPackage)
			{
				((IDataModelVisitorAcceptor) domainPackage).accept(dataModelVisitor);
			}
		}
	}
}
