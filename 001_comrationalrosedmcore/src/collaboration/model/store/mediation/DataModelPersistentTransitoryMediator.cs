/*
 * Builds the in-memory transitory data model as a copy of the host's persistent data model.
 * execute runs a builder that walks the host model and calls back the add methods here, item by
 * item. Each add method first makes sure the item's parent has been added, then creates the
 * transitory element under that parent with the host item's name and unique identity. It records
 * the element in a table keyed by identifier, then copies the item's state across. Because every
 * add starts by checking that table, repeated or nested calls for one item do nothing, and an
 * element that needs another (a foreign key, a parameter, an implicit relationship) is dropped
 * unless that other element was added first. The Focal setters turn host items back into their
 * registered elements and focus the graph on them, and the static query helpers translate the
 * host's stored strings into the model's numeric codes.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation {
	using System;
	using System.Collections;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
	using IGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex;
	using Graph = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.Graph;
	using TraceabilityLinkFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.TraceabilityLinkFactory;
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	using Tags_Fields = com.rational.rose.dm.core.engine.ShortNameEngine.Tags_Fields;

	/// <summary>
	/// Refreshes the transitory data model from the persistent data model: the mediation builder
	/// walks the host model as far as the graph configuration of the transitory model reaches and
	/// calls back here for every item, and each item becomes a transitory element with the same
	/// unique identity and the state of the item. The elements built are the model's initial
	/// state; only what is changed afterwards is committed back.
	/// </summary>
	public class DataModelPersistentTransitoryMediator : DataModelMediator, IDataModelPersistentTransitoryMediator, IManipulateTransitoryDataModel {
		/// <summary>
		/// The transitory element of every persistent item mediated so far, by identifier.
		/// </summary>
		private Hashtable transitoryElements = new Hashtable();

		/// <summary>
		/// Both arguments go to the base mediator, which supplies the persistent model, the
		/// transitory model and the event controller that the methods below use.
		/// </summary>
		internal DataModelPersistentTransitoryMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IDataModel transitoryDataModel) : base(persistentModelStoreSeed, transitoryDataModel) {
		}

		//****************** DataModel behavior *********************

		/// <summary>
		/// Builds the transitory model with the master builder. The host model is not changed,
		/// apart from the column ordinals the builder renumbers, so external events stay off and
		/// the work is one action.
		/// </summary>
		public override void execute() {
			// External events are switched off before the action starts and switched back on in
			// the finally block, after the action completes, so an exception thrown during
			// construction still restores event handling.
			interactionEventController.disableExternalEventHandling();
			// startAction and completeAction bracket the whole build, including any retrigger
			// calls made during construct, so it all counts as one action.
			startAction();
			try {
				// The identifier state is set from the persistent model before construct runs, so
				// it is already in place for every element the build creates.
				transitoryDataModel.IdentifierDefinitionState = persistentDataModel.createIdentifierCounter();
				// The master builder walks the host model and calls the add methods of this
				// object; retrigger may run inside this call and add more elements.
				transitoryDataModel.construct(createBuilder(true));
				// The initial state is committed only after construct returns, so everything added
				// by the master builder and by any retriggered builder counts as unchanged.
				transitoryDataModel.commitInitialState();
			} finally {
				completeAction();
				interactionEventController.enableExternalEventHandling();
			}
		}

		/// <summary>
		/// Builds again around the focal objects the builder has just set, for elements the first
		/// build did not reach (a table referenced from the focal one), and for the further
		/// configurations of an aggregated graph configuration. It runs within execute, so what
		/// it adds belongs to the initial state as well.
		/// </summary>
		public override void retrigger() {
			// A non-master builder runs over the current focus, and the identifier table is kept
			// between builds, so items mediated earlier are skipped by the contains check in each
			// add method.
			transitoryDataModel.construct(createBuilder(false));
		}

		private DataModelPersistentTransitoryMediationBuilder createBuilder(bool masterBuilder) {
			// This object fills both the first and third argument, since it implements both the
			// mediator interface and IManipulateTransitoryDataModel, and masterBuilder is passed
			// through unchanged.
			return new DataModelPersistentTransitoryMediationBuilder(this, persistentDataModel, this, masterBuilder);
		}

		//---------------------IManipulateTransitoryDataModel: focus------------------------

		public virtual IDMDatabase[] FocalDatabases { set { focus(value); } }
		/// <summary>
		/// Each single-item setter wraps its value in a one-element array, so every setter ends in
		/// focus(IDMItem[]). An item that was never mediated simply drops out of the focus.
		/// </summary>
		public virtual IDMDomainPackage FocalDomainPackage { set { focus(new IDMItem[]{value}); } }
		/// <summary>
		/// The array setters pass their typed arrays straight to focus, which accepts them as
		/// IDMItem[] through array covariance.
		/// </summary>
		public virtual IDMDomainPackage[] FocalDomainPackages { set { focus(value); } }
		public virtual IDMPackage FocalSchema { set { focus(new IDMItem[]{value}); } }
		public virtual IDMPackage[] FocalSchemas { set { focus(value); } }
		public virtual IDMTable FocalTable { set { focus(new IDMItem[]{value}); } }
		public virtual IDMTable[] FocalTables { set { focus(value); } }
		public virtual IDMTableSpace FocalTableSpace { set { focus(new IDMItem[]{value}); } }
		public virtual IDMTableSpace[] FocalTableSpaces { set { focus(value); } }
		public virtual IDMTableSpaceDependency FocalTableSpaceDependency { set { focus(new IDMItem[]{value}); } }
		public virtual IDMTableSpaceDependency[] FocalTableSpaceDependencies { set { focus(value); } }
		public virtual IDMDomain FocalDomain { set { focus(new IDMItem[]{value}); } }
		public virtual IDMDomain[] FocalDomains { set { focus(value); } }
		public virtual IDMColumn FocalColumn { set { focus(new IDMItem[]{value}); } }
		public virtual IDMColumn[] FocalColumns { set { focus(value); } }
		public virtual IDMTrigger FocalTrigger { set { focus(new IDMItem[]{value}); } }
		public virtual IDMTrigger[] FocalTriggers { set { focus(value); } }
		/// <summary>
		/// The domain value constraint, value constraint, unique, reference and index setters all
		/// focus the same way. The property the builder picks only says which kind it meant,
		/// because focus looks elements up by identifier alone.
		/// </summary>
		public virtual IDMConstraint FocalDomainValueConstraint { set { focus(new IDMItem[]{value}); } }
		public virtual IDMConstraint[] FocalDomainValueConstraints { set { focus(value); } }
		public virtual IDMConstraint FocalValueConstraint { set { focus(new IDMItem[]{value}); } }
		public virtual IDMConstraint[] FocalValueConstraints { set { focus(value); } }
		public virtual IDMConstraint FocalUniqueConstraint { set { focus(new IDMItem[]{value}); } }
		public virtual IDMConstraint[] FocalUniqueConstraints { set { focus(value); } }
		public virtual IDMConstraint FocalReferenceConstraint { set { focus(new IDMItem[]{value}); } }
		public virtual IDMConstraint[] FocalReferenceConstraints { set { focus(value); } }
		public virtual IDMIndex FocalIndexConstraint { set { focus(new IDMItem[]{value}); } }
		public virtual IDMIndex[] FocalIndexConstraints { set { focus(value); } }
		/// <summary>
		/// A relationship is focusable only if it was registered, either by addImplicitRelationship
		/// or by addReferenceConstraint when it loaded the foreign key's relationship.
		/// </summary>
		public virtual IDMRelationship FocalRelationship { set { focus(new IDMItem[]{value}); } }
		public virtual IDMRelationship[] FocalRelationships { set { focus(value); } }
		/// <summary>
		/// Implicit relationships share the relationship lookup; nothing here tells them apart from
		/// explicit ones.
		/// </summary>
		public virtual IDMRelationship FocalImplicitRelationship { set { focus(new IDMItem[]{value}); } }
		public virtual IDMRelationship[] FocalImplicitRelationships { set { focus(value); } }
		/// <summary> A domain column stands for its domain.</summary>
		public virtual IDMColumn FocalDomainFromDomainColumn { set { focus(new IDMItem[]{value.Domain}); } }
		/// <summary>
		/// Stored procedure packages, procedures and parameters are looked up by the identifiers
		/// their add methods registered.
		/// </summary>
		public virtual IDMStoredProcedurePackage FocalStoredProcedurePackage { set { focus(new IDMItem[]{value}); } }
		public virtual IDMStoredProcedurePackage[] FocalStoredProcedurePackages { set { focus(value); } }
		public virtual IDMStoredProcedure FocalStoredProcedure { set { focus(new IDMItem[]{value}); } }
		public virtual IDMStoredProcedure[] FocalStoredProcedures { set { focus(value); } }
		public virtual IDMParameter FocalStoredProcedureParameter { set { focus(new IDMItem[]{value}); } }
		/// <summary>
		/// Views, view dependencies, view columns and view triggers follow the same pattern as
		/// their table counterparts.
		/// </summary>
		public virtual IDMView FocalView { set { focus(new IDMItem[]{value}); } }
		public virtual IDMView[] FocalViews { set { focus(value); } }
		public virtual IDMViewDependency FocalViewDependency { set { focus(new IDMItem[]{value}); } }
		public virtual IDMViewDependency[] FocalViewDependencies { set { focus(value); } }
		public virtual IDMViewDependency FocalImplicitViewDependency { set { focus(new IDMItem[]{value}); } }
		public virtual IDMViewDependency[] FocalImplicitViewDependencies { set { focus(value); } }
		/// <summary>
		/// View columns are registered in the same table as table columns, so the same column item
		/// could be focused through either setter.
		/// </summary>
		public virtual IDMColumn FocalViewColumn { set { focus(new IDMItem[]{value}); } }
		public virtual IDMColumn[] FocalViewColumns { set { focus(value); } }
		public virtual IDMTrigger FocalViewTrigger { set { focus(new IDMItem[]{value}); } }
		public virtual IDMTrigger[] FocalViewTriggers { set { focus(value); } }

		/// <summary>
		/// Write-only: the flag is passed straight to the transitory model and nothing is kept
		/// here.
		/// </summary>
		public virtual bool RootSchemaModifiable {
			set {
				// No mediation happens here; only the transitory model's flag changes.
				transitoryDataModel.RootSchemaModifiable = value;
			}
		}

		/// <summary>
		/// Focuses the transitory elements of the items; items that were not mediated are left
		/// out.
		/// </summary>
		private void focus(IDMItem[] dmItems) {
			// The elements are collected in input order; a null entry, a host null object or an
			// item never mediated makes find return null and is skipped.
			ArrayList focalElements = new ArrayList();
			for (int i = 0; i < dmItems.Length; i++) {
				IAbstractDataModelElement element = find(dmItems[i]);
				if (element != null)
					focalElements.Add(element);
			}
			// An empty input, or one with nothing mediated, still reaches the graph, as an empty
			// focus.
			IGraphVertex[] focalVertices = new IGraphVertex[focalElements.Count];
			focalElements.CopyTo(focalVertices);
			((Graph) (object) transitoryDataModel).focus(focalVertices);
		}

		/// <summary> With nothing in focus, the database without name stands for all of them.</summary>
		public virtual void setFocalDatabase() {
			((Graph) (object) transitoryDataModel).focus(VoidDatabase);
		}

		/// <summary>
		/// If the database has not been mediated, this focuses the graph on an empty set, not on
		/// the void database.
		/// </summary>
		public virtual void setFocalDatabase(IDMDatabase dmDatabase) {
			focus(new IDMItem[]{dmDatabase});
		}

		//---------------------IManipulateTransitoryDataModel: databases and schemata------------------------

		public virtual void addDatabase(IDMDatabase dmDatabase) {
			// Every add method starts with this guard, so calls repeated by the builder, or made
			// again by a child's add method, leave the existing element untouched.
			if (contains(dmDatabase))
				return;
			// The element takes the host's name and UniqueId, so find can later reach it through
			// the same identifier.
			IDatabase database = transitoryDataModel.addDatabase(dmDatabase.Name, dmDatabase.UniqueId);
			// Registration comes right after creation, so addSchema, addTableSpace and
			// addTableSpaceDependency can find this database when they call addDatabase and then
			// find.
			register(dmDatabase, database);
			loadCommonState(dmDatabase, database);
			database.Modifiable = dmDatabase.Modifiable;
			// The target database string becomes its position in queryDatabaseType's list; for
			// example "ANSI SQL" gives 0, and an unknown name falls back to ANSI.
			database.DatabaseType = queryDatabaseType(dmDatabase.getTargetDatabase());
			database.DatabaseLocation = dmDatabase.getLocation();
			// The storage options are copied only for the two DB2 MVS types; every other database
			// type keeps the transitory defaults.
			if (database.DatabaseType == DatabaseType.IBMDB2_MVS_V5 || database.DatabaseType == DatabaseType.IBMDB2_MVS_V6) {
				database.BufferPool = dmDatabase.BufferPool;
				database.IndexBP = dmDatabase.IndexBP;
				database.AsClause = dmDatabase.AsClause;
				database.StoGroup = dmDatabase.StoGroup;
				// queryEncoding gives 0 for a spelling it does not know.
				database.Encoding = queryEncoding(dmDatabase.getEncoding());
				database.CreateSteExist = dmDatabase.CreateSteExist;
			}
		}

		public virtual void addDatabases(IDMDatabase[] dmDatabases) {
			// Items are added in array order; an empty array does nothing.
			for (int i = 0; i < dmDatabases.Length; i++)
				addDatabase(dmDatabases[i]);
		}

		public virtual bool containsDatabase(IDMDatabase dmDatabase) {
			return contains(dmDatabase);
		}

		/// <summary> A schema without database belongs to the database without name.</summary>
		public virtual void addSchema(IDMPackage dmPackage) {
			if (contains(dmPackage))
				return;
			IDatabase database;
			IDMDatabase dmDatabase = dmPackage.Database;
			// Null covers both a missing reference and the host's null object; in either case the
			// schema goes under the void database.
			if (dmDatabase != null && !dmDatabase.Null) {
				// addDatabase returns at once when the database is already known, so the find that
				// follows returns either the new element or the existing one.
				addDatabase(dmDatabase);
				database = (IDatabase) find(dmDatabase);
			} else
				database = VoidDatabase;
			// The schema is created through the database element, which makes that database its
			// owner.
			ISchema schema = database.addSchema(dmPackage.Name, dmPackage.UniqueId);
			register(dmPackage, schema);
			loadCommonState(dmPackage, schema);
			schema.Modifiable = dmPackage.Modifiable;
			// Only a source of the package kind gives a link; a schema with any other source type,
			// or with no source id, gets no traceability link.
			if (dmPackage.hasSourceId() && dmPackage.getSourceType().Equals(SourceType_Fields.omPackage))
				schema.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(dmPackage.getSourceId(), SourceType.OMPACKAGE);
		}

		public virtual void addSchemata(IDMPackage[] dmPackages) {
			for (int i = 0; i < dmPackages.Length; i++)
				addSchema(dmPackages[i]);
		}

		public virtual bool containsSchema(IDMPackage dmSchema) {
			return contains(dmSchema);
		}

		/// <summary>
		/// The transitory model's parameterless getDatabase is checked; when it is null the void
		/// database is added first, so every later call returns the same one.
		/// </summary>
		private IDatabase VoidDatabase {
			get {
				if (transitoryDataModel.getDatabase() == null)
					transitoryDataModel.addVoidDatabase();
				return transitoryDataModel.getDatabase();
			}
		}

		//---------------------IManipulateTransitoryDataModel: tablespaces------------------------

		public virtual void addTableSpace(IDMTableSpace dmTableSpace) {
			// A tablespace without a database is skipped and never registered, so contains stays
			// false and each later call checks it again.
			if (contains(dmTableSpace) || dmTableSpace.Database == null)
				return;
			addDatabase(dmTableSpace.Database);
			IDatabase database = (IDatabase) find(dmTableSpace.Database);
			// The tablespace is created through its database and takes the host's name and
			// identity.
			ITableSpace tableSpace = database.addTableSpace(dmTableSpace.Name, dmTableSpace.UniqueId);
			register(dmTableSpace, tableSpace);
			loadCommonState(dmTableSpace, tableSpace);
			tableSpace.Modifiable = dmTableSpace.Modifiable;
			tableSpace.Default = dmTableSpace.isDefault();
			tableSpace.BufferPool = dmTableSpace.getBufferPool();
			// The cast keeps only the low eight bits of the page size; values from -128 to 127
			// pass through unchanged.
			tableSpace.PageSize = (sbyte) dmTableSpace.getPageSize();
			// The database type is read from the transitory database that addDatabase loaded, not
			// from the host, and it selects either the MVS options or extent and prefetch sizes.
			if (database.DatabaseType == DatabaseType.IBMDB2_MVS_V5 || database.DatabaseType == DatabaseType.IBMDB2_MVS_V6) {
				tableSpace.FreePage = dmTableSpace.FreePage;
				tableSpace.PctFree = dmTableSpace.PctFree;
				// queryYesNo gives 0 for anything other than "Yes" or "No", so an unset host
				// option is stored as 0.
				tableSpace.Define = queryYesNo(dmTableSpace.getDefine());
				tableSpace.Log = queryYesNo(dmTableSpace.getLog());
				tableSpace.GbpCache = queryGbpCache(dmTableSpace.getGbpCache());
				tableSpace.TrackMod = queryYesNo(dmTableSpace.getTrackMod());
				tableSpace.LockSize = queryLockSize(dmTableSpace.getLockSize());
				tableSpace.Close = queryYesNo(dmTableSpace.getClose());
				tableSpace.Compress = queryYesNo(dmTableSpace.getCompress());
				tableSpace.Encoding = queryEncoding(dmTableSpace.getEncoding());
				tableSpace.LockPart = queryYesNo(dmTableSpace.getLockPart());
				tableSpace.MemberCluster = dmTableSpace.MemberCluster;
				tableSpace.DSSize = dmTableSpace.DSSize;
				tableSpace.NumParts = dmTableSpace.NumParts;
				tableSpace.PartitionList = dmTableSpace.PartitionList;
				tableSpace.PartsMemberCluster = dmTableSpace.PartsMemberCluster;
				tableSpace.setLockMax(dmTableSpace.getLockMax());
				tableSpace.SegSize = dmTableSpace.SegSize;
				tableSpace.MaxRows = dmTableSpace.MaxRows;
			} else {
				tableSpace.ExtentSize = dmTableSpace.getExtentSize();
				tableSpace.PrefetchSize = dmTableSpace.getPrefetchSize();
			}
			// queryTableSpaceType returns 0 for an unknown spelling, and 0 leaves the tablespace's
			// current type in place.
			sbyte tableSpaceType = queryTableSpaceType(dmTableSpace.getTableSpaceType());
			if (tableSpaceType != 0)
				tableSpace.TableSpaceType = tableSpaceType;
			// A managed-by value that is neither system nor database leaves ManagedBy unchanged.
			if (ManagedBy_Fields.System_Renamed.Equals(dmTableSpace.getManagedBy()))
				tableSpace.ManagedBy = ManagedByType.SYSTEM;
			else if (ManagedBy_Fields.Database.Equals(dmTableSpace.getManagedBy()))
				tableSpace.ManagedBy = ManagedByType.DATABASE;
			string[] containers = dmTableSpace.ContainerList;
			// Each entry of the container list becomes one container, in list order.
			for (int i = 0; i < containers.Length; i++)
				addContainer(tableSpace, containers[i]);
		}

		/// <summary>
		/// A container is stored as name;device;maxSize;initSize;extentSize; a size that is not a
		/// number is left as the container's default.
		/// </summary>
		private void addContainer(ITableSpace tableSpace, string expression) {
			// For example "C1;D1;100;50;8" splits into five fields: name, device, maximum, initial
			// and extent size.
			string[] fields = expression.Split(';');
			// The container is always created with the first field as its name, even when the
			// expression has no separator.
			IContainer container = tableSpace.addContainer(fields[0]);
			// Any field count other than exactly five, such as "C1" alone, sets only the name.
			if (fields.Length == 5) {
				container.Device = fields[1];
				// Parsing stops at the first size that is not a number; for example
				// "C1;D1;100;x;8" sets MaxSize to 100, while InitSize and ExtentSize keep their
				// defaults.
				try {
					container.MaxSize = Int32.Parse(fields[2]);
					container.InitSize = Int32.Parse(fields[3]);
					container.ExtentSize = Int32.Parse(fields[4]);
				} catch (FormatException) {
				}
			}
		}

		public virtual void addTableSpaces(IDMTableSpace[] dmTableSpaces) {
			for (int i = 0; i < dmTableSpaces.Length; i++)
				addTableSpace(dmTableSpaces[i]);
		}

		public virtual bool containsTableSpace(IDMTableSpace dmTableSpace) {
			return contains(dmTableSpace);
		}

		/// <summary> The dependency of a database (client) on a tablespace (supplier).</summary>
		public virtual void addTableSpaceDependency(IDMTableSpaceDependency dmTableSpaceDependency) {
			if (contains(dmTableSpaceDependency))
				return;
			// Both ends are added first; addTableSpace skips a supplier without a database, so the
			// find below can still return null.
			addTableSpace(dmTableSpaceDependency.Supplier);
			addDatabase(dmTableSpaceDependency.Client);
			ITableSpace tableSpace = (ITableSpace) find(dmTableSpaceDependency.Supplier);
			IDatabase database = (IDatabase) find(dmTableSpaceDependency.Client);
			// If either end is missing, the dependency is neither created nor registered.
			if (tableSpace == null || database == null)
				return;
			// The add method takes no identity, so the host's identity is set on the dependency
			// right after it is created.
			ITableSpaceDependency tableSpaceDependency = tableSpace.addTableSpaceDependencyToDatabase(database);
			tableSpaceDependency.setUniqueIdentity(dmTableSpaceDependency.UniqueId);
			register(dmTableSpaceDependency, tableSpaceDependency);
			loadCommonState(dmTableSpaceDependency, tableSpaceDependency);
		}

		public virtual void addTableSpaceDependencies(IDMTableSpaceDependency[] dmTableSpaceDependencies) {
			for (int i = 0; i < dmTableSpaceDependencies.Length; i++)
				addTableSpaceDependency(dmTableSpaceDependencies[i]);
		}

		//---------------------IManipulateTransitoryDataModel: domains------------------------

		public virtual void addDomainPackage(IDMDomainPackage dmDomainPackage) {
			if (contains(dmDomainPackage))
				return;
			// Domain packages hang directly off the transitory model, not off a database or
			// schema.
			IDomainPackage domainPackage = transitoryDataModel.addDomainPackage(dmDomainPackage.Name, dmDomainPackage.UniqueId);
			register(dmDomainPackage, domainPackage);
			loadCommonState(dmDomainPackage, domainPackage);
			// An unrecognised DBMS string falls back to SQL_92.
			domainPackage.DBMS = queryDBMS(dmDomainPackage.getDBMS());
		}

		public virtual void addDomainPackages(IDMDomainPackage[] dmDomainPackages) {
			for (int i = 0; i < dmDomainPackages.Length; i++)
				addDomainPackage(dmDomainPackages[i]);
		}

		public virtual bool containsDomainPackage(IDMDomainPackage dmDomainPackage) {
			return contains(dmDomainPackage);
		}

		public virtual void addDomain(IDMDomain dmDomain) {
			if (contains(dmDomain))
				return;
			// The owning package is added first, and the domain is then created through it.
			addDomainPackage(dmDomain.DomainPackage);
			IDomainPackage domainPackage = (IDomainPackage) find(dmDomain.DomainPackage);
			IDomain domain = domainPackage.addDomain(dmDomain.Name, dmDomain.UniqueId);
			register(dmDomain, domain);
			loadCommonState(dmDomain, domain);
			domain.setPersistToServer(dmDomain.isPersistToServer());
			IDMColumn dmDomainColumn = dmDomain.DomainColumn;
			// The native type is loaded only when the domain column exists and names a non-empty
			// type; otherwise the domain keeps its current type.
			if (dmDomainColumn != null && dmDomainColumn.Type != null && dmDomainColumn.Type.Length > 0) {
				// The new native type comes from the resolver of the domain's current type, so the
				// type is looked up within that resolver.
				INativeDataType nativeDataType = createNativeDataType(domain.NativeDataType, dmDomainColumn.Type);
				// The type is assigned before the configurable queries, which ask about the
				// element's type as it now stands.
				domain.NativeDataType = nativeDataType;
				if (domain.queryIsLengthConfigurable())
					getResolver(nativeDataType).setSize(nativeDataType, dmDomain.Length);
				// Precision is taken from Length as well; for example Length 10 and Scale 2 give
				// precision 10 and scale 2 when both are configurable.
				if (domain.queryIsPrecisionConfigurable())
					getResolver(nativeDataType).setPrecision(nativeDataType, dmDomain.Length);
				if (domain.queryIsScaleConfigurable())
					getResolver(nativeDataType).setScale(nativeDataType, dmDomain.Scale);
				// The type is assigned again after the resolver has changed its size, precision or
				// scale.
				domain.NativeDataType = nativeDataType;
			}
			domain.ForBitData = dmDomain.ForBitData;
			domain.Nullable = dmDomain.Nullable;
			domain.Unique = dmDomain.Unique;
			// An unrecognised default type maps to NO_DEFAULT_VALUE and the value is not copied;
			// the type itself is always assigned.
			sbyte defaultValueType = queryDefaultValueType(dmDomain.DefaultValueType);
			if (defaultValueType != DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE)
				domain.DefaultValue = dmDomain.DefaultValue;
			domain.DefaultValueType = defaultValueType;
		}

		public virtual void addDomains(IDMDomain[] dmDomains) {
			for (int i = 0; i < dmDomains.Length; i++)
				addDomain(dmDomains[i]);
		}

		public virtual bool containsDomain(IDMDomain dmDomain) {
			return contains(dmDomain);
		}

		public virtual void addDomainValueConstraint(IDMConstraint dmConstraint) {
			// A domain value constraint without a domain is skipped and stays unregistered.
			if (contains(dmConstraint) || dmConstraint.Domain == null)
				return;
			addDomain(dmConstraint.Domain);
			IDomain domain = (IDomain) find(dmConstraint.Domain);
			// The check constraint is created on the domain, not on a table.
			ICheckConstraint checkConstraint = domain.addCheckConstraint(dmConstraint.Name, dmConstraint.UniqueId);
			register(dmConstraint, checkConstraint);
			loadCheckConstraintState(dmConstraint, checkConstraint);
		}

		public virtual void addDomainValueConstraints(IDMConstraint[] dmConstraints) {
			for (int i = 0; i < dmConstraints.Length; i++)
				addDomainValueConstraint(dmConstraints[i]);
		}

		//---------------------IManipulateTransitoryDataModel: tables and columns------------------------

		public virtual void addTable(IDMTable dmTable) {
			if (contains(dmTable))
				return;
			// The schema is added first; addSchema itself falls back to the void database when the
			// schema has none.
			addSchema(dmTable.Schema);
			ISchema schema = (ISchema) find(dmTable.Schema);
			ITable table = schema.addTable(dmTable.Name, dmTable.UniqueId);
			register(dmTable, table);
			loadCommonState(dmTable, table);
			// The table is placed in its tablespace only if that tablespace is already registered;
			// otherwise AssociatedTableSpace is left unset.
			if (dmTable.hasTableSpaceId()) {
				ITableSpace tableSpace = (ITableSpace) find(dmTable.getTableSpaceID());
				if (tableSpace != null)
					table.AssociatedTableSpace = tableSpace;
			}
			// The database type comes from the schema's owning database, which is the void
			// database for a schema without one.
			sbyte databaseType = schema.OwningDatabase.DatabaseType;
			if (databaseType == DatabaseType.IBMDB2_MVS_V5 || databaseType == DatabaseType.IBMDB2_MVS_V6) {
				table.Audit = queryAudit(dmTable.getAudit());
				table.DataCapture = queryDataCapture(dmTable.getDataCapture());
				table.Encoding = queryEncoding(dmTable.getEncoding());
			}
			if (dmTable.hasSourceId())
				table.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(dmTable.getSourceId(), queryClassSourceType(dmTable.getSourceType()));
			// The LIKE settings are copied whatever the database type.
			table.setHasLikeStatement(dmTable.hasLikeStatement());
			table.LikeTableName = dmTable.getLikeTableName();
			table.LikeIncludeIdentity = dmTable.getLikeIncludeIdentity();
			table.LikeColumnAttr = dmTable.getLikeColumnAttr();
		}

		public virtual void addTables(IDMTable[] dmTables) {
			for (int i = 0; i < dmTables.Length; i++)
				addTable(dmTables[i]);
		}

		public virtual bool containsTable(IDMTable dmTable) {
			return contains(dmTable);
		}

		public virtual void addColumn(IDMColumn dmColumn) {
			if (contains(dmColumn))
				return;
			IDMTable dmTable = dmColumn.Table;
			// A column whose table is missing or is the host's null object is skipped and not
			// registered.
			if (dmTable == null || dmTable.Null)
				return;
			addTable(dmTable);
			ITable table = (ITable) find(dmTable);
			IColumn column = table.addColumn(dmColumn.Name, dmColumn.UniqueId);
			register(dmColumn, column);
			// The database type is read through the table's owning schema so that loadColumnState
			// can copy the MVS-only settings.
			loadColumnState(dmColumn, column, table.getOwningSchema().OwningDatabase.DatabaseType);
		}

		public virtual void addColumns(IDMColumn[] dmColumns) {
			for (int i = 0; i < dmColumns.Length; i++)
				addColumn(dmColumns[i]);
		}

		public virtual bool containsColumn(IDMColumn dmColumn) {
			return contains(dmColumn);
		}

		/// <summary>
		/// Table columns and view columns both load their state here.
		/// </summary>
		private void loadColumnState(IDMColumn dmColumn, IColumn column, sbyte databaseType) {
			loadCommonState(dmColumn, column);
			column.UserProperties = dmColumn.UserProperties;
			// The ordinal is set without a state change, so the load itself is not recorded as a
			// change.
			column.OrdinalPositionWithoutStateChange = dmColumn.getOrdinal();
			string columnType = dmColumn.getColumnType();
			// Three kinds: a computed column is marked derived with Type as its expression; a
			// domain column is tied to its domain; any other column with a non-empty Type gets a
			// native type.
			if ("Computed Column".Equals(columnType))
				column.setAsDerived(dmColumn.Type);
			else if ("Domain".Equals(columnType)) {
				// The domain is found only if it was mediated earlier; otherwise the column keeps
				// no domain link.
				IDomain domain = (IDomain) find(dmColumn.getDependOnDomainID());
				if (domain != null)
					column.DependingOnDomain = domain;
			} else if (dmColumn.Type != null && dmColumn.Type.Length > 0) {
				INativeDataType nativeDataType = createNativeDataType(column.NativeDataType, dmColumn.Type);
				column.NativeDataType = nativeDataType;
				if (column.queryIsLengthConfigurable())
					getResolver(nativeDataType).setSize(nativeDataType, dmColumn.getLength());
				if (column.queryIsPrecisionConfigurable())
					getResolver(nativeDataType).setPrecision(nativeDataType, dmColumn.getLength());
				if (column.queryIsScaleConfigurable())
					getResolver(nativeDataType).setScale(nativeDataType, dmColumn.getScale());
				column.NativeDataType = nativeDataType;
			}
			column.Nullable = dmColumn.isNullable();
			// The explicit-nullable flag is set separately from Nullable, since a column can be
			// nullable without being explicitly so.
			if (dmColumn.ExplicitNullable)
				column.setAsExplicitNullable();
			else
				column.setAsNotExplicitNullable();
			column.Identity = dmColumn.isIdentity();
			column.ForBitData = dmColumn.getForBitData();
			// As for domains, the default value is copied only when its type is recognised.
			sbyte defaultValueType = queryDefaultValueType(dmColumn.getDefaultValueType());
			if (defaultValueType != DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE)
				column.DefaultValue = dmColumn.getDefaultValue();
			column.DefaultValueType = defaultValueType;
			if (dmColumn.hasSourceId())
				column.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(dmColumn.getSourceId(), queryColumnSourceType(dmColumn.getSourceType()));
			if (databaseType == DatabaseType.IBMDB2_MVS_V5 || databaseType == DatabaseType.IBMDB2_MVS_V6) {
				// Column order and the generated type are loaded only for the two DB2 MVS types; a
				// generated type other than "Always" or "ByDefault" leaves the current one.
				column.ColumnOrder = dmColumn.getOrder();
				if ("Always".Equals(dmColumn.getGeneratedType()))
					column.GeneratedType = GeneratedType.ALWAYS;
				else if ("ByDefault".Equals(dmColumn.getGeneratedType()))
					column.GeneratedType = GeneratedType.BY_DEFAULT;
				// Identity settings are copied only for identity columns. The has-flags are set
				// separately from the values, so a copied StartWith can still be marked as absent.
				if (column.Identity) {
					column.StartWith = dmColumn.getStartWith();
					column.Increment = dmColumn.getIncrement();
					column.Cycle = dmColumn.isCycle();
					column.CacheValue = dmColumn.getCacheValue();
					column.MaxValue = dmColumn.getMaxValue();
					column.MinValue = dmColumn.getMinValue();
					if (dmColumn.hasStartWith())
						column.setHasStartWith();
					else
						column.setHasNoStartWith();
					if (dmColumn.hasIncrement())
						column.setHasIncrement();
					else
						column.setHasNoIncrement();
					if (dmColumn.hasMaxValue())
						column.setHasMaxValue();
					else
						column.setHasNoMaxValue();
					if (dmColumn.hasMinValue())
						column.setHasMinValue();
					else
						column.setHasNoMinValue();
				}
			}
		}

		//---------------------IManipulateTransitoryDataModel: triggers------------------------

		public virtual void addTrigger(IDMTrigger dmTrigger) {
			// A table trigger needs its table; without one it is skipped and stays unregistered.
			if (contains(dmTrigger) || dmTrigger.Table == null)
				return;
			addTable(dmTrigger.Table);
			ITable table = (ITable) find(dmTrigger.Table);
			ITrigger trigger = table.addTrigger(dmTrigger.Name, dmTrigger.UniqueId);
			register(dmTrigger, trigger);
			loadTriggerState(dmTrigger, trigger);
		}

		public virtual void addTriggers(IDMTrigger[] dmTriggers) {
			for (int i = 0; i < dmTriggers.Length; i++)
				addTrigger(dmTriggers[i]);
		}

		public virtual void addViewTrigger(IDMTrigger dmTrigger) {
			// A view trigger needs its view and is created under the view, which addView supplies
			// first.
			if (contains(dmTrigger) || dmTrigger.View == null)
				return;
			addView(dmTrigger.View);
			IView view = (IView) find(dmTrigger.View);
			ITrigger trigger = view.addTrigger(dmTrigger.Name, dmTrigger.UniqueId);
			register(dmTrigger, trigger);
			loadTriggerState(dmTrigger, trigger);
		}

		public virtual void addViewTriggers(IDMTrigger[] dmTriggers) {
			for (int i = 0; i < dmTriggers.Length; i++)
				addViewTrigger(dmTriggers[i]);
		}

		/// <summary>
		/// Table triggers and view triggers both load their state here.
		/// </summary>
		private void loadTriggerState(IDMTrigger dmTrigger, ITrigger trigger) {
			loadCommonState(dmTrigger, trigger);
			trigger.InsertEvent = dmTrigger.isInsertEvent();
			trigger.UpdateEvent = dmTrigger.isUpdateEvent();
			trigger.DeleteEvent = dmTrigger.isDeleteEvent();
			string type = dmTrigger.getType();
			// A type string other than the three known ones leaves TriggerType unchanged.
			if (TriggerType_Fields.Before.Equals(type))
				trigger.TriggerType = TriggerType.BEFORE;
			else if (TriggerType_Fields.After.Equals(type))
				trigger.TriggerType = TriggerType.AFTER;
			else if (TriggerType_Fields.InsteadOf.Equals(type))
				trigger.TriggerType = TriggerType.INSTEAD_OF;
			trigger.ActionBody = dmTrigger.TriggerBody;
			trigger.ReferenceOldTable = dmTrigger.RefOldTable;
			trigger.ReferenceNewTable = dmTrigger.RefNewTable;
			trigger.ReferenceOldRow = dmTrigger.RefOldRow;
			trigger.ReferenceNewRow = dmTrigger.RefNewRow;
			trigger.IsRow = dmTrigger.IsRow();
			trigger.WhenClause = dmTrigger.WhenClause;
			// The key list is set only if at least one of its columns is registered; otherwise the
			// trigger keeps its current one.
			IColumn[] keyColumns = findColumns(dmTrigger.KeyListUniqueIdentities);
			if (keyColumns.Length > 0)
				trigger.UpdateKeylist = keyColumns;
		}

		//---------------------IManipulateTransitoryDataModel: constraints------------------------

		public virtual void addValueConstraint(IDMConstraint dmConstraint) {
			// A value constraint needs its table; without one it is skipped and stays
			// unregistered.
			if (contains(dmConstraint) || dmConstraint.Table == null)
				return;
			addTable(dmConstraint.Table);
			ITable table = (ITable) find(dmConstraint.Table);
			ICheckConstraint checkConstraint = table.addCheckConstraint(dmConstraint.Name, dmConstraint.UniqueId);
			register(dmConstraint, checkConstraint);
			loadCheckConstraintState(dmConstraint, checkConstraint);
		}

		public virtual void addValueConstraints(IDMConstraint[] dmConstraints) {
			for (int i = 0; i < dmConstraints.Length; i++)
				addValueConstraint(dmConstraints[i]);
		}

		/// <summary> An expression the parser rejects is kept out rather than stopping the refresh.</summary>
		private void loadCheckConstraintState(IDMConstraint dmConstraint, ICheckConstraint checkConstraint) {
			// The common and deferral state is loaded before the predicate, so a rejected
			// predicate still leaves the constraint registered with that state.
			loadConstraintState(dmConstraint, checkConstraint);
			try {
				checkConstraint.InvariantCondition = dmConstraint.getCheckPredicate();
			} catch (InvariantConditionParseException) {
			}
		}

		private void loadConstraintState(IDMConstraint dmConstraint, IConstraint constraint) {
			loadCommonState(dmConstraint, constraint);
			// Only Deferable makes the constraint deferrable and reads its initial check time; any
			// other deferral mode makes it non-deferrable.
			if (DeferalMode_Fields.Deferable.Equals(dmConstraint.getDeferalMode())) {
				constraint.setAsDeferrable();
				if (InitialCheckTime_Fields.InitiallyDefered.Equals(dmConstraint.getInitialCheckTime()))
					constraint.setAsInitiallyDeferred();
				else
					constraint.setAsNotInitiallyDeferred();
			} else
				constraint.setAsNonDeferrable();
		}

		/// <summary> Primary keys and unique keys, on the columns of their key list.</summary>
		public virtual void addUniqueConstraint(IDMConstraint dmConstraint) {
			if (contains(dmConstraint) || dmConstraint.Table == null)
				return;
			addTable(dmConstraint.Table);
			ITable table = (ITable) find(dmConstraint.Table);
			// Key columns are resolved before the constraint is created, and unregistered columns
			// are left out, so the builder must add columns before their keys to get a full key.
			IColumn[] keyColumns = findColumns(dmConstraint.KeyListUniqueIdentities);
			IUniqueConstraint uniqueConstraint;
			// PrimaryKeyConstraint chooses between a primary key and a unique key; both are
			// registered and loaded the same way.
			if (dmConstraint.PrimaryKeyConstraint)
				uniqueConstraint = table.addPrimaryKeyConstraint(dmConstraint.Name, dmConstraint.UniqueId, keyColumns);
			else
				uniqueConstraint = table.addUniqueKeyConstraint(dmConstraint.Name, dmConstraint.UniqueId, keyColumns);
			register(dmConstraint, uniqueConstraint);
			loadConstraintState(dmConstraint, uniqueConstraint);
			// The clustering and fill factor apply to the index that backs the key.
			uniqueConstraint.IndexClustered = dmConstraint.isClustered();
			uniqueConstraint.IndexFillFactor = dmConstraint.getFillFactor();
		}

		public virtual void addUniqueConstraints(IDMConstraint[] dmConstraints) {
			for (int i = 0; i < dmConstraints.Length; i++)
				addUniqueConstraint(dmConstraints[i]);
		}

		public virtual bool containsUniqueConstraint(IDMConstraint dmConstraint) {
			return contains(dmConstraint);
		}

		/// <summary>
		/// A foreign key needs the unique constraint it references; without it (a table outside
		/// the graph) the foreign key is left out. Its relationship is the host's relationship of
		/// the foreign key.
		/// </summary>
		public virtual void addReferenceConstraint(IDMConstraint dmConstraint) {
			if (contains(dmConstraint) || dmConstraint.Table == null)
				return;
			// A foreign key whose referenced constraint is missing, or not yet registered, is
			// dropped, so unique constraints must be added before reference constraints.
			IDMConstraint dmReferencedUniqueConstraint = dmConstraint.ReferencedUniqueConstraint;
			if (dmReferencedUniqueConstraint == null)
				return;
			IUniqueConstraint referencedUniqueConstraint = (IUniqueConstraint) find(dmReferencedUniqueConstraint);
			if (referencedUniqueConstraint == null)
				return;
			// The table is added only after the referenced key has been found, so a dropped
			// foreign key does not add its table.
			addTable(dmConstraint.Table);
			ITable table = (ITable) find(dmConstraint.Table);
			IColumn[] keyColumns = findColumns(dmConstraint.KeyListUniqueIdentities);
			IForeignKeyConstraint foreignKeyConstraint = table.addForeignKeyConstraint(dmConstraint.Name, dmConstraint.UniqueId, referencedUniqueConstraint, keyColumns);
			register(dmConstraint, foreignKeyConstraint);
			loadConstraintState(dmConstraint, foreignKeyConstraint);
			IDMRelationship dmRelationship = dmConstraint.Relationship;
			// The foreign key makes its own relationship, which then takes the host relationship's
			// identity and is registered under it.
			IRelationship relationship = foreignKeyConstraint.getRelationship();
			// Without a host relationship, or if the foreign key made none, the relationship keeps
			// its own identity and is not registered.
			if (dmRelationship != null && !dmRelationship.Null && relationship != null) {
				relationship.setUniqueIdentity(dmRelationship.UniqueId);
				register(dmRelationship, relationship);
				loadRelationshipState(dmRelationship, relationship);
			}
		}

		public virtual void addReferenceConstraints(IDMConstraint[] dmConstraints) {
			for (int i = 0; i < dmConstraints.Length; i++)
				addReferenceConstraint(dmConstraints[i]);
		}

		public virtual void addIndexConstraint(IDMIndex dmIndex) {
			// An index needs its table; without one it is skipped and stays unregistered.
			if (contains(dmIndex) || dmIndex.Table == null)
				return;
			addTable(dmIndex.Table);
			ITable table = (ITable) find(dmIndex.Table);
			// As with keys, unregistered columns drop out of the index key list.
			IIndexConstraint indexConstraint = table.addIndexConstraint(dmIndex.Name, dmIndex.UniqueId, findColumns(dmIndex.KeyListUniqueIdentities));
			register(dmIndex, indexConstraint);
			loadCommonState(dmIndex, indexConstraint);
			indexConstraint.IndexUnique = dmIndex.isUnique();
			indexConstraint.IndexClustered = dmIndex.isClustered();
			indexConstraint.IndexFillFactor = dmIndex.getFillFactor();
			// The database type comes from the table's owning schema and gates the MVS-only index
			// options.
			sbyte databaseType = table.getOwningSchema().OwningDatabase.DatabaseType;
			if (databaseType == DatabaseType.IBMDB2_MVS_V5 || databaseType == DatabaseType.IBMDB2_MVS_V6) {
				indexConstraint.FreePage = dmIndex.getFreePage();
				indexConstraint.GBPCache = queryIndexGbpCache(dmIndex.getGBPCache());
				indexConstraint.BufferPool = dmIndex.getBufferPool();
				indexConstraint.Close = queryIndexYesNo(dmIndex.getClose());
				indexConstraint.Defer = queryIndexYesNo(dmIndex.getDefer());
				indexConstraint.Copy = queryIndexYesNo(dmIndex.getCopy());
				indexConstraint.PieceSizeNum = dmIndex.getPieceSize();
				// M and G are matched; any other piece size type, including an unset one, becomes
				// K.
				if (PieceSizeType_Fields.M.Equals(dmIndex.getPieceSizeType()))
					indexConstraint.PieceSizeType = PieceSizeType.M;
				else if (PieceSizeType_Fields.G.Equals(dmIndex.getPieceSizeType()))
					indexConstraint.PieceSizeType = PieceSizeType.G;
				else
					indexConstraint.PieceSizeType = PieceSizeType.K;
				indexConstraint.ClusterBlock = dmIndex.getClusterBlock();
			}
		}

		public virtual void addIndexConstraints(IDMIndex[] dmIndices) {
			for (int i = 0; i < dmIndices.Length; i++)
				addIndexConstraint(dmIndices[i]);
		}

		//---------------------IManipulateTransitoryDataModel: relationships------------------------

		/// <summary>
		/// A relationship without foreign key: from the table of the parent role to the table of
		/// the child role; both must be in the graph.
		/// </summary>
		public virtual void addImplicitRelationship(IDMRelationship dmRelationship) {
			if (contains(dmRelationship))
				return;
			// Each role's ParentTable gives the table at that end; both tables must already be
			// registered or the relationship is dropped.
			ITable parentTable = (ITable) find(dmRelationship.ParentRole.ParentTable);
			ITable childTable = (ITable) find(dmRelationship.ChildRole.ParentTable);
			if (parentTable == null || childTable == null)
				return;
			// The relationship is created from the parent table toward the child table.
			IRelationship relationship = parentTable.addImplicitRelationshipTo(dmRelationship.Name, dmRelationship.UniqueId, childTable);
			register(dmRelationship, relationship);
			loadRelationshipState(dmRelationship, relationship);
		}

		public virtual void addImplicitRelationships(IDMRelationship[] dmRelationships) {
			for (int i = 0; i < dmRelationships.Length; i++)
				addImplicitRelationship(dmRelationships[i]);
		}

		/// <summary>
		/// Explicit relationships from foreign keys and implicit ones both load their state here.
		/// </summary>
		private void loadRelationshipState(IDMRelationship dmRelationship, IRelationship relationship) {
			loadCommonState(dmRelationship, relationship);
			IDMRole parentRole = dmRelationship.ParentRole;
			IDMRole childRole = dmRelationship.ChildRole;
			// Role names are copied only for explicit relationships.
			if (relationship.isExplicitRelationship()) {
				relationship.setUniqueConstraintRoleName(parentRole.Name);
				relationship.setReferenceConstraintRoleName(childRole.Name);
			}
			if (parentRole.Optionality)
				relationship.setUniqueConstraintMultiplicityToZeroToOne();
			else
				relationship.setUniqueConstraintMultiplicityToOne();
			// An optional child role gives lower bound 0; for example an optional child with
			// UpperLimit 5 gives 0..5, while UpperLimit 0 or less sets only the lower bound.
			int lowerBound = childRole.Optionality ? 0 : 1;
			if (childRole.UpperLimit > 0)
				relationship.setReferenceConstraintRoleMultiplicity(lowerBound, childRole.UpperLimit);
			else
				relationship.setReferenceConstraintRoleMultiplicityLowerBound(lowerBound);
			if (dmRelationship.Identifying)
				relationship.setAsIdentifyingRelationship();
			else
				relationship.setAsNonIdentifyingRelationship();
			// An RI method other than trigger or DRI leaves the enforcement method unchanged.
			if (RIMethod_Fields.trigger.Equals(dmRelationship.getRIMethod()))
				relationship.ReferentialIntegrityEnforcementMethod = ReferentialIntegrityEnforcementMethod.TRIGGER;
			else if (RIMethod_Fields.DRI.Equals(dmRelationship.getRIMethod()))
				relationship.ReferentialIntegrityEnforcementMethod = ReferentialIntegrityEnforcementMethod.DECLARATIVE;
			// For example "cascade" gives CASCADES; an unknown rule gives -1, so the test leaves
			// the update rule as it is.
			sbyte updateRule = queryRule(dmRelationship.getParentUpdateRule());
			if (updateRule >= 0)
				relationship.ReferentialIntegrityUpdateRuleType = updateRule;
			sbyte deleteRule = queryRule(dmRelationship.getParentDeleteRule());
			if (deleteRule >= 0)
				relationship.ReferentialIntegrityDeleteRuleType = deleteRule;
			// The child multiplicity flag switches upper-bound enforcement on the child role on or
			// off.
			if (dmRelationship.getChildMultiplicity())
				relationship.setWithReferenceConstraintRoleMultiplicityUpperBoundEnforcement();
			else
				relationship.setWithoutReferenceConstraintRoleMultiplicityUpperBoundEnforcement();
			relationship.ReferentialIntegrityUpdateRuleName = dmRelationship.getParentUpdateRuleName();
			relationship.ReferentialIntegrityDeleteRuleName = dmRelationship.getParentDeleteRuleName();
			if (dmRelationship.getChildInsertRestrict())
				relationship.setWithReferentialIntegrityInsertRestriction();
			else
				relationship.setWithoutReferentialIntegrityInsertRestriction();
			relationship.ReferentialIntegrityInsertRestrictionName = dmRelationship.getChildInsertRestrictName();
			relationship.ReferentialIntegrityMultiplicityName = dmRelationship.getChildMultiplicityName();
			// queryRelationshipSourceType falls back to plain association.
			if (dmRelationship.hasSourceId())
				relationship.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(dmRelationship.getSourceId(), queryRelationshipSourceType(dmRelationship.getSourceType()));
		}

		//---------------------IManipulateTransitoryDataModel: stored procedures------------------------

		public virtual void addStoredProcedurePackage(IDMStoredProcedurePackage dmStoredProcedurePackage) {
			if (contains(dmStoredProcedurePackage))
				return;
			// The package's schema is added first, and the package is created under it.
			addSchema(dmStoredProcedurePackage.Schema);
			ISchema schema = (ISchema) find(dmStoredProcedurePackage.Schema);
			IStoredProcedurePackage storedProcedurePackage = schema.addStoredProcedurePackage(dmStoredProcedurePackage.Name, dmStoredProcedurePackage.UniqueId);
			register(dmStoredProcedurePackage, storedProcedurePackage);
			loadCommonState(dmStoredProcedurePackage, storedProcedurePackage);
			// The package flags are copied whatever the database type.
			storedProcedurePackage.AsPackage = dmStoredProcedurePackage.Package;
			storedProcedurePackage.IsPackageWrapped = dmStoredProcedurePackage.IsPackageWrapped;
			storedProcedurePackage.IsPackageBodyWrapped = dmStoredProcedurePackage.IsPackageBodyWrapped;
		}

		public virtual void addStoredProcedurePackages(IDMStoredProcedurePackage[] dmStoredProcedurePackages) {
			for (int i = 0; i < dmStoredProcedurePackages.Length; i++)
				addStoredProcedurePackage(dmStoredProcedurePackages[i]);
		}

		public virtual bool containsStoredProcedurePackage(IDMStoredProcedurePackage dmStoredProcedurePackage) {
			return contains(dmStoredProcedurePackage);
		}

		public virtual void addStoredProcedure(IDMStoredProcedure dmStoredProcedure) {
			if (contains(dmStoredProcedure))
				return;
			// The owning package is added first, so the procedure always hangs under a registered
			// package.
			addStoredProcedurePackage(dmStoredProcedure.StoredProcedurePackage);
			IStoredProcedurePackage storedProcedurePackage = (IStoredProcedurePackage) find(dmStoredProcedure.StoredProcedurePackage);
			IStoredProcedure storedProcedure = storedProcedurePackage.addStoredProcedure(dmStoredProcedure.Name, dmStoredProcedure.UniqueId);
			register(dmStoredProcedure, storedProcedure);
			loadCommonState(dmStoredProcedure, storedProcedure);
			storedProcedure.Language = dmStoredProcedure.getLanguage();
			storedProcedure.ProcType = dmStoredProcedure.getProcType();
			// The deterministic and returns-null flags go through setter methods, not properties.
			storedProcedure.setAsDeterministic(dmStoredProcedure.isDeterministic());
			storedProcedure.ParameterStyle = dmStoredProcedure.getParameterStyle();
			storedProcedure.setAsReturnedNull(dmStoredProcedure.isReturnedNull());
			storedProcedure.ActionBody = dmStoredProcedure.StoredProcedureBody;
			storedProcedure.ExternalName = dmStoredProcedure.getExternalName();
			storedProcedure.IsWrapped = dmStoredProcedure.getIsWrapped();
			string returnType = dmStoredProcedure.ReturnType;
			// The return type is loaded only when the procedure type name differs from the name
			// given for FUNCTION and a non-empty return type is stored.
			if (!storedProcedure.ProcType.Equals(storedProcedure.queryProcedureTypeName(ProcedureType.FUNCTION)) && returnType != null && returnType.Length > 0) {
				INativeDataType nativeDataType = createNativeDataType(storedProcedure.NativeDataType, returnType);
				storedProcedure.NativeDataType = nativeDataType;
				if (storedProcedure.queryIsLengthConfigurable())
					getResolver(nativeDataType).setSize(nativeDataType, dmStoredProcedure.getLength());
				if (storedProcedure.queryIsPrecisionConfigurable())
					getResolver(nativeDataType).setPrecision(nativeDataType, dmStoredProcedure.getLength());
				if (storedProcedure.queryIsScaleConfigurable())
					getResolver(nativeDataType).setScale(nativeDataType, dmStoredProcedure.getScale());
				storedProcedure.NativeDataType = nativeDataType;
			}
			storedProcedure.ForBitData = dmStoredProcedure.getForBitData();
			// As for columns, the default value is copied only when its type is recognised.
			sbyte defaultValueType = queryDefaultValueType(dmStoredProcedure.getDefaultValueType());
			if (defaultValueType != DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE)
				storedProcedure.DefaultValue = dmStoredProcedure.getDefaultValue();
			storedProcedure.DefaultValueType = defaultValueType;
		}

		public virtual void addStoredProcedures(IDMStoredProcedure[] dmStoredProcedures) {
			for (int i = 0; i < dmStoredProcedures.Length; i++)
				addStoredProcedure(dmStoredProcedures[i]);
		}

		public virtual bool containsStoredProcedure(IDMStoredProcedure dmStoredProcedure) {
			return contains(dmStoredProcedure);
		}

		public virtual void addStoredProcedureParameter(IDMParameter dmParameter) {
			if (contains(dmParameter))
				return;
			// The builder adds the procedures before their parameters; a parameter read from its
			// procedure has no parent object, only the operation id it keeps.
			IStoredProcedure storedProcedure = (IStoredProcedure) find(dmParameter.getOperationId());
			// The parameter is created under the procedure registered for its operation id.
			IStoredProcedureParameter parameter = storedProcedure.addStoredProcedureParameter(dmParameter.Name, dmParameter.UniqueId);
			register(dmParameter, parameter);
			loadCommonState(dmParameter, parameter);
			// Both flags give INOUT and out alone gives OUT; in alone, or neither flag, gives IN.
			if (dmParameter.isInParameter() && dmParameter.isOutParameter())
				parameter.ParameterDirectionType = ParameterDirectionType.INOUT;
			else if (dmParameter.isOutParameter())
				parameter.ParameterDirectionType = ParameterDirectionType.OUT;
			else
				parameter.ParameterDirectionType = ParameterDirectionType.IN;
			// As for columns, the ordinal is set without a state change.
			parameter.OrdinalPositionWithoutStateChange = dmParameter.getOrdinal();
			if (dmParameter.Type != null && dmParameter.Type.Length > 0) {
				INativeDataType nativeDataType = createNativeDataType(parameter.NativeDataType, dmParameter.Type);
				parameter.NativeDataType = nativeDataType;
				// The size comes from the stored length whenever length is configurable, even when
				// that length is 0.
				if (parameter.queryIsLengthConfigurable())
					getResolver(nativeDataType).setSize(nativeDataType, dmParameter.getLength());
				// The commit writes length 0 for a parameter without precision (SQL Server's NUMERIC,
				// say), so that gives it neither precision nor scale.
				if (parameter.queryIsPrecisionConfigurable() && dmParameter.getLength() > 0)
					getResolver(nativeDataType).setPrecision(nativeDataType, dmParameter.getLength());
				if (parameter.queryIsScaleConfigurable() && dmParameter.getLength() > 0)
					getResolver(nativeDataType).setScale(nativeDataType, dmParameter.getScale());
				parameter.NativeDataType = nativeDataType;
			}
			parameter.ForBitData = dmParameter.getForBitData();
			// A parameter stores its default as InitValue, and it is copied only when the default
			// type is recognised.
			sbyte defaultValueType = queryDefaultValueType(dmParameter.getDefaultValueType());
			if (defaultValueType != DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE)
				parameter.InitValue = dmParameter.InitValue;
			parameter.DefaultValueType = defaultValueType;
		}

		public virtual void addStoredProcedureParameters(IDMParameter[] dmParameters) {
			for (int i = 0; i < dmParameters.Length; i++)
				addStoredProcedureParameter(dmParameters[i]);
		}

		public virtual bool containsStoredProcedureParameter(IDMParameter dmStoredProcedureParameter) {
			return contains(dmStoredProcedureParameter);
		}

		//---------------------IManipulateTransitoryDataModel: views------------------------

		public virtual void addView(IDMView dmView) {
			if (contains(dmView))
				return;
			// The schema is added first, so a view without a database ends up under the void
			// database, like a table.
			addSchema(dmView.Schema);
			ISchema schema = (ISchema) find(dmView.Schema);
			IView view = schema.addView(dmView.Name, dmView.UniqueId);
			register(dmView, view);
			loadCommonState(dmView, view);
			// The view's SQL statement is taken from the host's select clause.
			view.SQLStatement = dmView.getSelectClause();
			view.SnapShot = dmView.isSnapShot();
			view.Updateable = dmView.isUpdateable();
			view.WhereClause = dmView.getWhereClause();
			view.Distinct = dmView.isDistinct();
			string checkOption = dmView.getCheckOption();
			// Local and Cascade are matched; anything else becomes NONE.
			if (CheckOptionType_Fields.Local.Equals(checkOption))
				view.CheckOption = CheckOptionTypeEnumeration_Fields.LOCAL;
			else if (CheckOptionType_Fields.Cascade.Equals(checkOption))
				view.CheckOption = CheckOptionTypeEnumeration_Fields.CASCADE;
			else
				view.CheckOption = CheckOptionTypeEnumeration_Fields.NONE;
			if (dmView.hasSourceId())
				view.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(dmView.getSourceId(), queryClassSourceType(dmView.getSourceType()));
		}

		public virtual void addViews(IDMView[] dmViews) {
			for (int i = 0; i < dmViews.Length; i++)
				addView(dmViews[i]);
		}

		public virtual bool containsView(IDMView dmView) {
			return contains(dmView);
		}

		public virtual void addViewColumn(IDMColumn dmColumn) {
			// A view column needs its view; without one it is skipped and stays unregistered.
			if (contains(dmColumn) || dmColumn.View == null)
				return;
			addView(dmColumn.View);
			IView view = (IView) find(dmColumn.View);
			IColumn column = view.addColumn(dmColumn.Name, dmColumn.UniqueId);
			register(dmColumn, column);
			// View columns go through the same loader as table columns, with the database type of
			// the view's owning database.
			loadColumnState(dmColumn, column, view.getOwningSchema().OwningDatabase.DatabaseType);
		}

		public virtual void addViewColumns(IDMColumn[] dmColumns) {
			for (int i = 0; i < dmColumns.Length; i++)
				addViewColumn(dmColumns[i]);
		}

		public virtual bool containsViewColumn(IDMColumn dmColumn) {
			return contains(dmColumn);
		}

		/// <summary> The dependency of a view on a table or view; both must be in the graph.</summary>
		public virtual void addImplicitViewDependency(IDMViewDependency dmViewDependency) {
			if (contains(dmViewDependency))
				return;
			IView clientView = (IView) find(dmViewDependency.ClientView);
			IEntity supplier;
			// TableSupplier chooses whether the supplier is read as a table or as a view; either
			// way it must already be registered.
			if (dmViewDependency.TableSupplier)
				supplier = (IEntity) find(dmViewDependency.SupplierTable);
			else
				supplier = (IEntity) find(dmViewDependency.SupplierView);
			if (clientView == null || supplier == null)
				return;
			// The dependency is created from the client view toward the supplier.
			IViewDependency viewDependency = clientView.addImplicitViewDependencyTo(dmViewDependency.Name, dmViewDependency.UniqueId, supplier);
			register(dmViewDependency, viewDependency);
			loadCommonState(dmViewDependency, viewDependency);
		}

		public virtual void addImplicitViewDependencies(IDMViewDependency[] dmViewDependencies) {
			for (int i = 0; i < dmViewDependencies.Length; i++)
				addImplicitViewDependency(dmViewDependencies[i]);
		}

		//---------------------helpers------------------------

		private void register(IDMItem dmItem, IAbstractDataModelElement element) {
			// The key is the identifier alone; registering a second element with the same
			// identifier replaces the first.
			transitoryElements[dmItem.UniqueId.Identifier] = element;
		}

		private bool contains(IDMItem dmItem) {
			// Null gives false here, but the add methods still go on to use the item after this
			// check.
			return dmItem != null && find(dmItem) != null;
		}

		private IAbstractDataModelElement find(IDMItem dmItem) {
			// The host's null object counts as absent, just like null.
			if (dmItem == null || dmItem.Null)
				return null;
			return find(dmItem.UniqueId);
		}

		private IAbstractDataModelElement find(IUniqueIdentity uniqueIdentity) {
			// An identity without an identifier finds nothing; an unknown key also gives null,
			// since the Hashtable indexer returns null for a missing key.
			if (uniqueIdentity == null || uniqueIdentity.hasNoIdentifier())
				return null;
			return (IAbstractDataModelElement) transitoryElements[uniqueIdentity.Identifier];
		}

		/// <summary> The columns of a key list, in key order; columns not in the graph are left out.</summary>
		private IColumn[] findColumns(IUniqueIdentity[] uniqueIdentities) {
			ArrayList columns = new ArrayList();
			for (int i = 0; i < uniqueIdentities.Length; i++) {
				// The as cast means an element registered under that identity that is not a column
				// is skipped, just like an unregistered one.
				IColumn column = find(uniqueIdentities[i]) as IColumn;
				if (column != null)
					columns.Add(column);
			}
			// The result keeps the key order minus the skipped entries, and is empty but never
			// null when nothing matches.
			IColumn[] columnArray = new IColumn[columns.Count];
			columns.CopyTo(columnArray);
			return columnArray;
		}

		/// <summary>
		/// Comment and code name, the reverse of the commit's common state. The code name tag may
		/// be missing; the name then serves.
		/// </summary>
		private void loadCommonState(IDMItem dmItem, IAbstractDataModelElement element) {
			// The name the data modeler stored; empty for an element the user drew in the host.
			element.StoredName = dmItem.getTagValue(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields.DMName);
			// The comment is always copied; the code name only when the tag holds a non-empty
			// value.
			element.setComment(dmItem.Comment);
			string codeName = dmItem.getTagValue(Tags_Fields.CODE_NAME);
			// Null or empty keeps the element's current code name; the false argument is passed
			// through to setCodeName.
			if (codeName != null && codeName.Length > 0)
				element.setCodeName(codeName, false);
		}

		/// <summary> A native type of the resolver the element's current type comes from.</summary>
		private static INativeDataType createNativeDataType(INativeDataType currentNativeDataType, string identity) {
			// The resolver that produced the current type creates the new one from its identity
			// string.
			return getResolver(currentNativeDataType).createNativeDataType(identity);
		}

		private static IDatabaseDataTypeResolver getResolver(INativeDataType nativeDataType) {
			// The cast assumes the type's resolver is a database data type resolver.
			return (IDatabaseDataTypeResolver) nativeDataType.DataTypeResolver;
		}

		/// <summary> The target database names the commit writes, back to database types.</summary>
		private static sbyte queryDatabaseType(string targetDatabase) {
			// The match is exact and case-sensitive, and the list position is the code returned;
			// for example "ANSI SQL" gives 0 and the fifth entry gives 4.
			string[] targetDatabases = new string[]{"ANSI SQL", "DB2 UDB 5.2", "DB2 UDB 6.1", "DB2 UDB 7.0", "DB2 OS390 V5", "DB2 OS390 V6", "SQL Server 6.5", "SQL Server 7.0", "SQL Server 2000", "Oracle 7.3", "Oracle 8", "Oracle 9i", "Sybase Adaptive Server 12.x"};
			for (int i = 0; i < targetDatabases.Length; i++)
				if (targetDatabases[i].Equals(targetDatabase))
					return (sbyte) i;
			// A null or unlisted name falls back to ANSI.
			return DatabaseType.ANSI;
		}

		private static sbyte queryDBMS(string dbms) {
			// The comparisons are exact; an unrecognised or null DBMS gives SQL_92.
			if (DBMSType_Fields.sqlserver.Equals(dbms))
				return DBMSType.IBM_SQL_SERVER;
			if (DBMSType_Fields.oracle.Equals(dbms))
				return DBMSType.ORACLE;
			if (DBMSType_Fields.db2.Equals(dbms))
				return DBMSType.IBM_DB2;
			if (DBMSType_Fields.db2_mvs.Equals(dbms))
				return DBMSType.IBM_DB2_MVS;
			if (DBMSType_Fields.sybase.Equals(dbms))
				return DBMSType.SYBASE;
			return DBMSType.SQL_92;
		}

		private static sbyte queryDefaultValueType(string defaultValueType) {
			// Eight spellings are recognised; any other string, including null, gives
			// NO_DEFAULT_VALUE, which callers use to skip copying the value.
			if ("Constant Value".Equals(defaultValueType))
				return Constraint_Fields.EUIUinitialized;
			if ("Expression".Equals(defaultValueType))
				return Constraint_Fields.User;
			if ("Set to NULL".Equals(defaultValueType))
				return Constraint_Fields.Null;
			if ("Current Date".Equals(defaultValueType))
				return Constraint_Fields.Date;
			if ("Current Time".Equals(defaultValueType))
				return Constraint_Fields.Time;
			if ("Current User".Equals(defaultValueType))
				return Constraint_Fields.User2;
			if ("Current Id".Equals(defaultValueType))
				return Constraint_Fields.Id;
			if ("Current Timestamp".Equals(defaultValueType))
				return Constraint_Fields.timestamp;
			return DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE;
		}

		private static sbyte queryEncoding(string encoding) {
			// 0 marks an unknown encoding; callers still assign it.
			if (Encoding_Fields.Ascii.Equals(encoding))
				return ENCODING_Fields.ASCII;
			if (Encoding_Fields.Ebcdic.Equals(encoding))
				return ENCODING_Fields.EBCDIC;
			if (Encoding_Fields.Unicode.Equals(encoding))
				return ENCODING_Fields.UNICODE;
			if (Encoding_Fields.None.Equals(encoding))
				return ENCODING_Fields.NOT_USED;
			return 0;
		}

		private static sbyte queryAudit(string audit) {
			// 0 marks an unknown audit option, and addTable assigns it as is.
			if (Audit_Fields.All.Equals(audit))
				return AuditType.ALL;
			if (Audit_Fields.Changes.Equals(audit))
				return AuditType.CHANGES;
			if (Audit_Fields.None.Equals(audit))
				return AuditType.NONE;
			return 0;
		}

		private static sbyte queryDataCapture(string dataCapture) {
			// Values come from DataCaptureType; 0 marks an unknown spelling.
			if (DataCapture_Fields.Changes.Equals(dataCapture))
				return DataCaptureType.CHANGES;
			if (DataCapture_Fields.None.Equals(dataCapture))
				return DataCaptureType.NONE;
			return 0;
		}

		/// <summary> Yes, No or unset; the tablespace options share one spelling.</summary>
		private static sbyte queryYesNo(string option) {
			// The match is literal and case-sensitive, so "yes" gives 0.
			if ("Yes".Equals(option))
				return TableSpaceOptionType.YES;
			if ("No".Equals(option))
				return TableSpaceOptionType.NO;
			return 0;
		}

		private static sbyte queryIndexYesNo(string option) {
			// Unlike queryYesNo, an unknown value gives NO_KEYWORD rather than 0.
			if (YesNoType_Fields.YES.Equals(option))
				return YesNoType.YES;
			if (YesNoType_Fields.NO.Equals(option))
				return YesNoType.NO;
			return YesNoType.NO_KEYWORD;
		}

		private static sbyte queryGbpCache(string gbpCache) {
			// The tablespace version gives 0 for an unknown value.
			if (GbpCache_Fields.Changed.Equals(gbpCache))
				return TableSpaceGbpCache.CHANGED;
			if (GbpCache_Fields.All.Equals(gbpCache))
				return TableSpaceGbpCache.ALL;
			if (GbpCache_Fields.System_Renamed.Equals(gbpCache))
				return TableSpaceGbpCache.SYSTEM;
			if (GbpCache_Fields.None.Equals(gbpCache))
				return TableSpaceGbpCache.NONE;
			return 0;
		}

		private static sbyte queryIndexGbpCache(string gbpCache) {
			// The index version gives NO_KEYWORD for an unknown value.
			if (GBPCacheType_Fields.CHANGED.Equals(gbpCache))
				return GBPCacheType.CHANGED;
			if (GBPCacheType_Fields.ALL.Equals(gbpCache))
				return GBPCacheType.ALL;
			if (GBPCacheType_Fields.SYSTEM.Equals(gbpCache))
				return GBPCacheType.SYSTEM;
			if (GBPCacheType_Fields.NONE.Equals(gbpCache))
				return GBPCacheType.NONE;
			return GBPCacheType.NO_KEYWORD;
		}

		private static sbyte queryLockSize(string lockSize) {
			// Six lock sizes are matched; any other value gives 0.
			if (LockSize_Fields.Any.Equals(lockSize))
				return LockSizeType.ANY;
			if (LockSize_Fields.Tablespace.Equals(lockSize))
				return LockSizeType.TABLESPACE;
			if (LockSize_Fields.Table.Equals(lockSize))
				return LockSizeType.TABLE;
			if (LockSize_Fields.Page.Equals(lockSize))
				return LockSizeType.PAGE;
			if (LockSize_Fields.Row.Equals(lockSize))
				return LockSizeType.ROW;
			if (LockSize_Fields.LOB.Equals(lockSize))
				return LockSizeType.LOB;
			return 0;
		}

		private static sbyte queryTableSpaceType(string tableSpaceType) {
			// Eight tablespace types are matched; 0 marks an unknown one, which addTableSpace does
			// not assign.
			if (TableSpaceType_Fields.Regular.Equals(tableSpaceType))
				return TableSpaceType.REGULAR;
			if (TableSpaceType_Fields.LOB.Equals(tableSpaceType))
				return TableSpaceType.LOB;
			if (TableSpaceType_Fields.SystemTemporary.Equals(tableSpaceType))
				return TableSpaceType.SYSTEM_TEMPORARY;
			if (TableSpaceType_Fields.UserTemporary.Equals(tableSpaceType))
				return TableSpaceType.USER_TEMPORARY;
			if (TableSpaceType_Fields.Permanent.Equals(tableSpaceType))
				return TableSpaceType.PERMANENT;
			if (TableSpaceType_Fields.Temporary.Equals(tableSpaceType))
				return TableSpaceType.TEMPORARY;
			if (TableSpaceType_Fields.Long.Equals(tableSpaceType))
				return TableSpaceType.LONG;
			if (TableSpaceType_Fields.Large.Equals(tableSpaceType))
				return TableSpaceType.LARGE;
			return 0;
		}

		/// <summary> A rule the host does not name gives -1, which leaves the rule as it is.</summary>
		private static sbyte queryRule(string rule) {
			// Five rules are recognised; the codes returned are taken to be non-negative, since
			// callers treat any negative value as no rule.
			if (TriggerRule_Fields.cascade.Equals(rule))
				return ReferentialIntegrityRuleType.CASCADES;
			if (TriggerRule_Fields.noAction.Equals(rule))
				return ReferentialIntegrityRuleType.NO_ACTION;
			if (TriggerRule_Fields.restrict.Equals(rule))
				return ReferentialIntegrityRuleType.RESTRICTED;
			if (TriggerRule_Fields.setDefault.Equals(rule))
				return ReferentialIntegrityRuleType.SET_DEFAULT;
			if (TriggerRule_Fields.setNull.Equals(rule))
				return ReferentialIntegrityRuleType.SET_NULL;
			return - 1;
		}

		/// <summary> The source types of tables and views, as the commit writes them.</summary>
		private static sbyte queryClassSourceType(string sourceType) {
			// Any other source type, including null, gives the plain class source.
			if (SourceType_Fields.associationClass.Equals(sourceType))
				return SourceType.ASSOCIATION_CLASS;
			if (SourceType_Fields.NtoNAssiciation.Equals(sourceType))
				return SourceType.NTON_ASSOCIATION;
			if (SourceType_Fields.ONEtoNAssociation.Equals(sourceType))
				return SourceType.ONETON_ASSOCIATION;
			if (SourceType_Fields.qualifiedClass.Equals(sourceType))
				return SourceType.QUALIFIED_CLASS;
			if (SourceType_Fields.roledown.Equals(sourceType))
				return SourceType.ROLE_DOWN;
			if (SourceType_Fields.roleup.Equals(sourceType))
				return SourceType.ROLE_UPWARD;
			if (SourceType_Fields.subtype.Equals(sourceType))
				return SourceType.MIINSTANTIATOR_SUBTYPE;
			if (SourceType_Fields.supertype.Equals(sourceType))
				return SourceType.MIINSTANTIATOR_SUPERTYPE;
			return SourceType.OMCLASS;
		}

		private static sbyte queryColumnSourceType(string sourceType) {
			// Any other source type gives the plain column source.
			if (SourceType_Fields.MigratedForeignKey.Equals(sourceType))
				return SourceType.FOREIGN_KEY;
			if (SourceType_Fields.SurrogateKey.Equals(sourceType))
				return SourceType.KEY;
			if (SourceType_Fields.Unknown.Equals(sourceType))
				return SourceType.UNKNOWN;
			if (SourceType_Fields.ViewColumn.Equals(sourceType))
				return SourceType.VIEW_COLUMN;
			return SourceType.COLUMN;
		}

		private static sbyte queryRelationshipSourceType(string sourceType) {
			// Any other source type gives plain association.
			if (SourceType_Fields.compositeAggregate.Equals(sourceType))
				return SourceType.COMPOSITE_AGGREGATE;
			if (SourceType_Fields.generalization.Equals(sourceType))
				return SourceType.GENERALIZATION;
			if (SourceType_Fields.sourceRole.Equals(sourceType))
				return SourceType.SOURCE_ROLE;
			return SourceType.ASSOCIATION;
		}
	}
}
