/*
 * Copies a transitory data model graph into the persistent data model and keeps the two linked.
 * execute optionally writes an XML snapshot, brackets the work in an action with external events
 * off, persists the identifier counter, then runs a guardian-first and a dependent-first visitor,
 * each handed this object as its IManipulatePersistentDataModel. Each add method creates a
 * persistent item under its persistent owner, stamps the item's unique id onto the transitory
 * element and copies properties through an overloaded transferState. Remove and modify methods
 * find persistent items again by that stamped id, and nested consumers serve enumerate callbacks
 * to renumber ordinals and rebuild key lists.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation {
	using Microsoft.Win32;
	using System;
	using System.Runtime.InteropServices;
	using com.rational.rose.dm.core.collaboration.model.core.extension.xml;
	using com.rational.rose.dm.core.collaboration.model.store.persistent;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
	using IAbstractDataModelElement = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
	using IConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IConstraint;
	using ICheckConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint;
	using IContainer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainer;
	using IContainerConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainerConsumer;
	using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
	using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
	using IDomain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
	using IDomainPackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage;
	using IEntity = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity;
	using IKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraint;
	using IKeyConstraintConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraintConsumer;
	using IAUXTable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAUXTable;
	using IIndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
	using IReferenceConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint;
	using IRelationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;
	using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
	using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
	using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;
	using IStoredProcedureParameterConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameterConsumer;
	using IStoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
	using ITableSpaceDependency = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpaceDependency;
	using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
	using ITriggerConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITriggerConsumer;
	using IUniqueConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint;
	using IValueConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint;
	using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
	using IViewDependency = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency;
	using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
	using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	using ShortNameEngine = com.rational.rose.dm.core.engine.ShortNameEngine;
	using Databases_Fields = com.rational.rose.dm.core.engine.ShortNameEngine.Databases_Fields;
	using Tags_Fields = com.rational.rose.dm.core.engine.ShortNameEngine.Tags_Fields;
	using UniqueIdentityFactory = com.rational.rose.dm.core.collaboration.model.store.UniqueIdentityFactory;
	using IUniqueIdentity = com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity;

	/// <summary>
	/// This is the mediator for transitory (design principle) and
	/// persistent (implementation principle) data models within Data Modeler.
	/// </summary>
	public class DataModelTransitoryPersistentMediator : DataModelMediator, IDataModelTransitoryPersistentMediator, IManipulatePersistentDataModel {
		/// <summary>
		/// Parent of every persistent package; addSchema creates packages under it and removeSchema
		/// removes them from it by persistent name.
		/// </summary>
		private IDMPackage SchemaRoot {
			get {
				return persistentDataModel.SchemaRoot;
			}
		}
		/// <summary>
		/// Parent of every persistent domain package; addDomainPackage and removeDomainPackage work
		/// only through this root, so domain packages sit directly under it.
		/// </summary>
		private IDMDomainPackage DomainPackageRoot {
			get {
				return persistentDataModel.DomainPackageRoot;
			}
		}
		/// <summary>
		/// Returns this object typed as IManipulatePersistentDataModel; both visitor factories pass
		/// it on, so the visitors reach the mediator only through that interface.
		/// </summary>
		private IManipulatePersistentDataModel ManipulatePersistentDataModelInterface {
			get {
				return this;
			}
		}

		/// <summary>
		/// The default Constructor.
		/// </summary>
		internal DataModelTransitoryPersistentMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IDataModel transitoryDataModel) : base(persistentModelStoreSeed, transitoryDataModel) {
		}

		//****************** DataModel behavior *********************
		/// <summary> 
		/// The main algorithm. 
		/// </summary>
		public override void execute() {
			// Runs before startAction, outside the try, so an exception it lets through leaves
			// external event handling enabled and no action started; only ApplicationException is
			// swallowed inside.
			generateXml();
			// External event handling stays off for the whole mediation and is switched back on in
			// both the success path and the SystemException path below.
			interactionEventController.disableExternalEventHandling();
			// startAction is paired with completeAction, which both the normal path and the
			// SystemException handler call exactly once.
			startAction();
			try {
				// The identifier counter is persisted before either visitor runs, so it is already
				// stored before any add method creates a persistent item.
				initializePersistentDataModel();
				// Enables select-in-browser for the duration of the two visitor passes when the
				// inherited flag allows it; resetActionVisibility undoes it afterwards on both
				// paths.
				setActionVisibility();
				((IDataModelVisitorAcceptor) transitoryDataModel).accept(createDataModelTransitoryPersistentGuardianFirstMediationVisitor());
				((IDataModelVisitorAcceptor) transitoryDataModel).accept(createDataModelTransitoryPersistentDependentFirstMediationVisitor());
				// Reached only after the guardian-first pass and then the dependent-first pass
				// have both finished; the order of the two accept calls is the order in which the
				// visitors see the model.
				resetActionVisibility();
				completeAction();
				interactionEventController.enableExternalEventHandling();
			} catch (System.SystemException exception) {
				// On a SystemException the action is still completed, and browser visibility and
				// event handling are restored, before the exception propagates.
				resetActionVisibility();
				completeAction();
				interactionEventController.enableExternalEventHandling();
				throw exception;
			}
		}
		/// <summary>
		/// Writes an XML rendering of the transitory model when the add-in registry key holds a
		/// non-empty XmlPath value; a missing key, a missing value or an empty string means no file
		/// is written, and an ApplicationException from any step is swallowed.
		/// </summary>
		private void  generateXml() {
			try {
				// The key is opened read-only; OpenSubKey returns null when the key is absent,
				// which the next check turns into a silent no-op.
				RegistryKey myAddinKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Rational Software\\Rose\\AddIns\\Data Modeler", false);
				if (myAddinKey != null) {
					string dmPath = (string)myAddinKey.GetValue("XmlPath");
					// GetValue returns null for a missing value, so both null and the empty string
					// skip XML generation.
					if (dmPath != null && !dmPath.Equals("")) {
						DataModelXmlWriter DMXmlWriter = new DataModelXmlWriter();

						// The XML is built in the writer first and only then written out, so
						// nothing reaches the path until generation has finished.
						DMXmlWriter.generateXmlFromDataModel(transitoryDataModel);

						DMXmlWriter.writeXmlFile(dmPath);
					}
				}
			} catch (System.ApplicationException) {
			}
		}

		/// <summary>
		/// Only acts when the inherited visibility flag is set, and checks browserEnabled first so
		/// an already enabled browser is not enabled again.
		/// </summary>
		private void  setActionVisibility() {
			if (isActionVisibilityEnabled_Renamed_Field) {
				if (!persistentDataModel.browserEnabled())
					persistentDataModel.enableSelectInBrowser();
			}
		}

		/// <summary>
		/// Mirror of setActionVisibility: disables select-in-browser only when the flag is set and
		/// the browser is currently enabled.
		/// </summary>
		private void  resetActionVisibility() {
			if (isActionVisibilityEnabled_Renamed_Field) {
				if (persistentDataModel.browserEnabled())
					persistentDataModel.disableSelectInBrowser();
			}
		}

		/// <summary>
		/// Hands the transitory model's IdentifierDefinitionState to the persistent model so its
		/// identifier counter matches before elements are mediated.
		/// </summary>
		private void  initializePersistentDataModel() {
			persistentDataModel.persistIdentifierCounter(transitoryDataModel.IdentifierDefinitionState);
		}

		//---------------------IManipulatePersistentDataModel------------------------<

		/// <summary>Adds a database instance to the persistent data model</summary>
		public virtual void  addDatabase(IDatabase database) {
			// Pattern shared by every add method: create the persistent item under its owner,
			// stamp its UniqueId on the transitory element, then transfer state. The stamp must
			// come before any later lookup, since every remove, modify and owner lookup finds
			// persistent items by that identity.
			IDMDatabase dmDatabase = persistentDataModel.addDatabase(database.getName());
			setUniqueIdentity(database, dmDatabase);
			transferState(database, dmDatabase);
		}
        
		/// <summary>Adds a domain package instance to the persistent data model.</summary>
		public virtual void  addDomainPackage(IDomainPackage domainPackage) {
			// Domain packages are always created directly under DomainPackageRoot, named after the
			// transitory element.
			IDMDomainPackage dmDomainPackage = DomainPackageRoot.addDomainPackage(domainPackage.getName());
			setUniqueIdentity(domainPackage, dmDomainPackage);
			transferState(domainPackage, dmDomainPackage);
		}
        
		/// <summary>Adds a packages instance to the Persistent Data Model.</summary>
		public virtual void  addSchema(ISchema schema) {
			// Starts null so that a failed addPackage can be detected below.
			IDMPackage dmSchema = null;
			try {
				// A COMException thrown by addPackage is swallowed and leaves dmSchema null.
				dmSchema = SchemaRoot.addPackage(schema.getName());
			} catch (System.Runtime.InteropServices.COMException) {
			}
			// With dmSchema null the schema gets no persistent identity and no state, so later
			// identity lookups for it come back with the lookup's Null flag set.
			if (dmSchema != null) {
				setUniqueIdentity(schema, dmSchema);
				transferState(schema, dmSchema);
			}
		}

		/// <summary>Adds a table instance to the Persistent Data Model</summary>
		public virtual void  addTable(ITable table) {
			// The owning persistent schema is found through the transitory schema's stamped
			// identity, so the schema must already have been added for this lookup to succeed.
			IDMTable dbdTable = getOwningSchema(table).addTable(table.getName());
			setUniqueIdentity(table, dbdTable);
			transferState(table, dbdTable);
		}
		/// <summary>Adds a table instance to the Persistent Data Model</summary>
		public virtual void  addAuxTable(IAUXTable auxtable) {
			// Same flow as addTable, with the owning schema resolved through the aux table's
			// owning schema identity.
			IDMAUXTable dbdAuxTable = getOwningSchema(auxtable).addAuxTable(auxtable.getName());
			setUniqueIdentity(auxtable, dbdAuxTable);
			transferState(auxtable, dbdAuxTable);
		}
        
		/// <summary>
		/// Adds a tablespace instance to the Persistent Data Model
		/// </summary>
		public virtual void  addTableSpace(ITableSpace tableSpace) {
			// The persistent database is found through tableSpace.OwningDatabase's identity, so
			// the database must have been added before its tablespaces.
			IDMTableSpace dbdTableSpace = getDatabase(tableSpace.OwningDatabase).addTableSpace(tableSpace.getName());
			setUniqueIdentity(tableSpace, dbdTableSpace);
			transferState(tableSpace, dbdTableSpace);
		}
		/// <summary>
		/// Adds a table space dependency instance to a database in the Persistent Data Model
		/// </summary>
		public virtual void  addTableSpaceDependency(ITableSpaceDependency tableSpaceDependency) {
			// The dependency is created on the database found through the dependency's Supplier
			// and linked to the tablespace found through its Client; both persistent items must
			// already exist.
			IDMTableSpaceDependency dbdTableSpaceDependency = getOwningDatabase(tableSpaceDependency).addTableSpaceDependency(getTableSpace(tableSpaceDependency.Client));
			setUniqueIdentity(tableSpaceDependency, dbdTableSpaceDependency);
			transferState(tableSpaceDependency, dbdTableSpaceDependency);
		}
        
		/// <summary>
		/// Adds a domain instance to the Persistent Data Model.
		/// </summary>
		public virtual void  addDomain(IDomain domain) {
			// The domain goes under the persistent domain package resolved from OwingDomainPackage
			// by identity.
			IDMDomain dmDomain = getOwningDomainPackage(domain).addDomain(domain.getName());
			setUniqueIdentity(domain, dmDomain);
			transferState(domain, dmDomain);
		}
        
		/// <summary>Adds a trigger instance to the Persistent Data Model</summary>
		public virtual void  addTrigger(ITrigger trigger) {
			IDMTrigger dmTrigger;
			// A trigger's owning entity is either a table or a view; isTable chooses which
			// persistent owner receives the trigger, and the non-table case is cast to a view.
			if (trigger.getOwningEntity().isTable())
				dmTrigger = getOwningTable(trigger).addTrigger(trigger.getName());
			else
				dmTrigger = getOwningView(trigger).addTrigger(trigger.getName());
			setUniqueIdentity(trigger, dmTrigger);
			transferState(trigger, dmTrigger);
		}

		/// <summary>Adds a check constraint. instance to the Persistent Data Model</summary>
		public virtual void  addValueConstraint(IValueConstraint valueConstraint) {
			IDMConstraint dmConstraint;
			// DomainConstraint picks the owner: a domain-level check goes on the owning domain,
			// any other check constraint on the owning table.
			if (valueConstraint.DomainConstraint)
				dmConstraint = getOwningDomain(valueConstraint).addCheckConstraint(valueConstraint.getName());
			else
				dmConstraint = getOwningTable(valueConstraint).addCheckConstraint(valueConstraint.getName());
			setUniqueIdentity(valueConstraint, dmConstraint);
			transferState(valueConstraint, dmConstraint);
		}
        
		/// <summary>Adds a column instance to the Persistent Data Model</summary>
		public virtual void  addColumn(IColumn column) {
			IDMColumn dmColumn;
			// As with triggers, isTable decides whether the column is added to the persistent
			// table or to the persistent view.
			if (column.getOwningEntity().isTable())
				dmColumn = getOwningTable(column).addColumn(column.getName());
			else
				dmColumn = getOwningView(column).addColumn(column.getName());
			setUniqueIdentity(column, dmColumn);
			transferState(column, dmColumn);
		}

		/// <summary>Adds a unique constraint instance to the Persistent Data Model</summary>
		public virtual void  addUniqueConstraint(IUniqueConstraint uniqueConstraint) {
			IDMConstraint dmConstraint = null;
			// Primary key constraints use addPKConstraint and unique key constraints
			// addUniqueConstraint, both on the owning table.
			if (uniqueConstraint.isPrimaryKeyConstraint())
				dmConstraint = getOwningTable(uniqueConstraint).addPKConstraint(uniqueConstraint.getName());
			else if (uniqueConstraint.isUniqueKeyConstraint())
				dmConstraint = getOwningTable(uniqueConstraint).addUniqueConstraint(uniqueConstraint.getName());
			// Identity and state are written after whichever branch ran, using the constraint just
			// created.
			setUniqueIdentity(uniqueConstraint, dmConstraint);
			transferState(uniqueConstraint, dmConstraint);
		}
        
		/// <summary>Adds a reference constraint instance to the Persistent Data Model</summary>
		public virtual void  addReferenceConstraint(IReferenceConstraint referenceConstraint) {
			// Reference constraints become foreign key constraints on the persistent table that
			// owns the transitory constraint.
			IDMConstraint dmConstraint = getOwningTable(referenceConstraint).addFKConstraint(referenceConstraint.getName());
			setUniqueIdentity(referenceConstraint, dmConstraint);
			transferState(referenceConstraint, dmConstraint);
		}
        
		/// <summary>Adds an index constraint instance to the Persistent Data Model</summary>
		public virtual void  addIndexConstraint(IIndexConstraint indexConstraint) {
			// Index constraints become persistent indexes on the owning table, created by name.
			IDMIndex dmIndex = getOwningTable(indexConstraint).addIndex(indexConstraint.getName());
			setUniqueIdentity(indexConstraint, dmIndex);
			transferState(indexConstraint, dmIndex);
		}
        
		/// <summary>Adds a relationship instance to the Persistent Data Model</summary>
		public virtual void  addRelationship(IRelationship relationship) {
			// The relationship is created on the table owning the unique constraint (see
			// getOwningTable for relationships) and pointed at the table owning the reference
			// constraint; both tables must already be persistent.
			IDMRelationship dmRelationship = getOwningTable(relationship).addRelationship(getTable(relationship.getReferenceConstraintOwningTable()));
			setUniqueIdentity(relationship, dmRelationship);
			transferState(relationship, dmRelationship);
		}
        
		/// <summary>
		/// Adds a stored procedure package instance to the Persistent Data Model.
		/// </summary>
		public virtual void  addStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage) {
			// The owning schema comes from OwingSchema through the IStoredProcedurePackage
			// overload of getOwningSchema.
			IDMStoredProcedurePackage dmStoredProcedurePackage = getOwningSchema(storedProcedurePackage).addStoredProcedurePackage(storedProcedurePackage.getName());
			setUniqueIdentity(storedProcedurePackage, dmStoredProcedurePackage);
			transferState(storedProcedurePackage, dmStoredProcedurePackage);
		}
		/// <summary>
		/// Adds a stored procedure instance to the Persistent Data Model.
		/// </summary>
		public virtual void  addStoredProcedure(IStoredProcedure storedProcedure) {
			// The persistent package is resolved by the identity of the procedure's owning stored
			// procedure package.
			IDMStoredProcedure dmStoredProcedure = getOwningStoredProcedurePackage(storedProcedure).addStoredProcedure(storedProcedure.getName());
			setUniqueIdentity(storedProcedure, dmStoredProcedure);
			transferState(storedProcedure, dmStoredProcedure);
		}
        
		/// <summary>
		/// Adds a stored procedure parameter instance to the Persistent Data Model.
		/// </summary>
		public virtual void  addStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter) {
			// Unlike other adds, the parameter is created with its OrdinalPosition as well as its
			// name, so its position is fixed at creation time.
			IDMParameter dmParameter = getOwningStoredProcedure(storedProcedureParameter).addParameter(storedProcedureParameter.getName(), storedProcedureParameter.OrdinalPosition);
			setUniqueIdentity(storedProcedureParameter, dmParameter);
			transferState(storedProcedureParameter, dmParameter);
		}
        
		/// <summary>
		/// Adds a view instance to the Persistent Data Model.
		/// </summary>
		public virtual void  addView(IView view) {
			// Views are created under the owning schema, resolved through the IEntity overload of
			// getOwningSchema.
			IDMView dbdView = getOwningSchema(view).addView(view.getName());
			setUniqueIdentity(view, dbdView);
			transferState(view, dbdView);
		}
        
		/// <summary>
		/// Adds a view dependency instance to the Persistent Data Model.
		/// </summary>
		public virtual void  addViewDependency(IViewDependency viewDependency) {
			IDMViewDependency dmViewDependency;
			// The client view always owns the dependency; the supplier is passed as a persistent
			// table or view depending on isTable.
			if (viewDependency.getSupplier().isTable())
				dmViewDependency = getClientView(viewDependency).addViewDependency(getSupplierTable(viewDependency));
			else
				// is view
				dmViewDependency = getClientView(viewDependency).addViewDependency(getSupplierView(viewDependency));
			setUniqueIdentity(viewDependency, dmViewDependency);
			transferState(viewDependency, dmViewDependency);
		}

		/// <summary>
		/// Removes a database instance from the Persistent Data Model .
		/// </summary>
		public virtual void  removeDatabase(IDatabase database) {
			// Pattern shared by the remove methods: nothing happens when DirectActionNotBlocked is
			// false, and removal is skipped when the identity lookup reports Null. The database is
			// removed from the persistent root by its persistent name.
			if (database.DirectActionNotBlocked) {
				IDMDatabase dmDatabase = getDatabase(database);
				if (!dmDatabase.Null)
					persistentDataModel.removeDatabase(dmDatabase.Name);
			}
		}
        
		/// <summary>
		/// Removes a package instance from the Persistent Data Model .
		/// </summary>
		public virtual void  removeSchema(ISchema schema) {
			// Packages are removed from SchemaRoot by the name the persistent package currently
			// has, not by the transitory name.
			if (schema.DirectActionNotBlocked) {
				IDMPackage dmSchema = getSchema(schema);
				if (!dmSchema.Null)
					SchemaRoot.removePackage(dmSchema.Name);
			}
		}
        
		/// <summary>
		/// Removes a domain package instance from the Persistent Data Model .
		/// </summary>
		public virtual void  removeDomainPackage(IDomainPackage domainPackage) {
			// Removed from DomainPackageRoot by the persistent domain package's own name.
			if (domainPackage.DirectActionNotBlocked) {
				IDMDomainPackage dmDomainPackage = getDomainPackage(domainPackage);
				if (!dmDomainPackage.Null)
					DomainPackageRoot.removeDomainPackage(dmDomainPackage.Name);
			}
		}

		/// <summary>
		/// Removes a table instance from the Persistent Data Model .
		/// </summary>
		public virtual void  removeTable(ITable table) {
			// The persistent table's name is used, and the owning schema is resolved again by
			// identity at removal time.
			if (table.DirectActionNotBlocked) {
				IDMTable dmTable = getTable(table);
				if (!dmTable.Null)
					getOwningSchema(table).removeTable(dmTable.Name);
			}
		}
		/// <summary>
		/// Removes a table instance from the Persistent Data Model
		/// </summary>
		public virtual void  removeAuxTable(IAUXTable auxtable) {
			// Same gating and lookup as removeTable, applied to the aux table.
			if (auxtable.DirectActionNotBlocked) {
				IDMAUXTable dmAuxTable = getAuxTable(auxtable);
				if (!dmAuxTable.Null)
					getOwningSchema(auxtable).removeAuxTable(dmAuxTable.Name);
			}
		}

		/// <summary>
		/// Removes a tablespace instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeTableSpace(ITableSpace tableSpace) {
			// Tablespaces are removed from the persistent model itself and passed as an object
			// rather than by name.
			if (tableSpace.DirectActionNotBlocked) {
				IDMTableSpace dmTableSpace = getTableSpace(tableSpace);
				if (!dmTableSpace.Null)
					persistentDataModel.removeTableSpace(dmTableSpace);
			}
		}
		/// <summary>
		/// Removes a tablespace dependency instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeTableSpaceDependency(ITableSpaceDependency tableSpaceDependency) {
			// The dependency object is removed from the database that is its Supplier, as resolved
			// by getOwningDatabase.
			if (tableSpaceDependency.DirectActionNotBlocked) {
				IDMTableSpaceDependency dmTableSpaceDependency = getTableSpaceDependency(tableSpaceDependency);
				if (!dmTableSpaceDependency.Null)
					getOwningDatabase(tableSpaceDependency).removeTableSpaceDependency(dmTableSpaceDependency);
			}
		}

		/// <summary>
		/// Removes a domain instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeDomain(IDomain domain) {
			// Removed from the owning domain package by the persistent domain's name.
			if (domain.DirectActionNotBlocked) {
				IDMDomain dmDomain = getDomain(domain);
				if (!dmDomain.Null)
					getOwningDomainPackage(domain).removeDomain(dmDomain.Name);
			}
		}
        
		/// <summary>
		/// Removes a trigger instance from the Persistent Data Model
		/// </summary>
		public virtual void  removeTrigger(ITrigger trigger) {
			// Both branches require a non-Null persistent trigger; isTable picks whether the table
			// or the view removes it.
			if (trigger.DirectActionNotBlocked) {
				IDMTrigger dmTrigger = getTrigger(trigger);
				if (!dmTrigger.Null && trigger.getOwningEntity().isTable())
					getOwningTable(trigger).removeTrigger(dmTrigger.Name);
				else if (!dmTrigger.Null)
					getOwningView(trigger).removeTrigger(dmTrigger.Name);
			}
		}

		/// <summary>
		/// Removes a check constraint instance from the Persistent Data Model
		/// </summary>
		public virtual void  removeValueConstraint(IValueConstraint valueConstraint) {
			// A non-domain check constraint is removed from its table; a domain constraint from
			// its domain, both by the persistent name.
			if (valueConstraint.DirectActionNotBlocked) {
				IDMConstraint dmConstraint = getValueConstraint(valueConstraint);
				if (!dmConstraint.Null && !valueConstraint.DomainConstraint)
					getOwningTable(valueConstraint).removeConstraint(dmConstraint.Name);
				else if (!dmConstraint.Null)
					getOwningDomain(valueConstraint).removeConstraint(dmConstraint.Name);
			}
		}
        
		/// <summary>
		/// Removes a column instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeColumn(IColumn column) {
			// Same owner selection as addColumn: table when the owning entity is a table, view
			// otherwise.
			if (column.DirectActionNotBlocked) {
				IDMColumn dmColumn = getColumn(column);
				if (!dmColumn.Null && column.getOwningEntity().isTable())
					getOwningTable(column).removeColumn(dmColumn.Name);
				else if (!dmColumn.Null)
					getOwningView(column).removeColumn(dmColumn.Name);
			}
		}
        
		/// <summary>
		/// Removes a unique constraint instance from the Persistent Data Model
		/// </summary>
		public virtual void  removeUniqueConstraint(IUniqueConstraint uniqueConstraint) {
			// The persistent constraint removes itself through removeFromClass instead of going
			// through its table.
			if (uniqueConstraint.DirectActionNotBlocked) {
				IDMConstraint dmConstraint = getUniqueConstraint(uniqueConstraint);
				if (!dmConstraint.Null)
					dmConstraint.removeFromClass();
			}
			// Runs even when removal was blocked or the constraint was not found, refreshing the
			// primary and foreign key flags of every column of the owning table.
			transferDependentState(uniqueConstraint.OwningTable);
		}
        
		/// <summary>
		/// Removes an index constraint instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeIndexConstraint(IIndexConstraint indexConstraint) {
			if (indexConstraint.DirectActionNotBlocked) {
				// Indexes are removed from the owning table by the persistent index's name.
				IDMIndex dmIndex = getIndexConstraint(indexConstraint);
				if (!dmIndex.Null)
					getOwningTable(indexConstraint).removeIndex(dmIndex.Name);
			}
		}
        
		/// <summary>
		/// Removes a reference constraint instance from the Persistent Data Model
		/// </summary>
		public virtual void  removeReferenceConstraint(IReferenceConstraint referenceConstraint) {
			if (referenceConstraint.DirectActionNotBlocked) {
				IDMConstraint dmConstraint = getReferenceConstraint(referenceConstraint);
				// Reference constraints are removed by name from the table that owns them.
				if (!dmConstraint.Null)
					getOwningTable(referenceConstraint).removeConstraint(dmConstraint.Name);
			}
			// As in removeUniqueConstraint, this always runs, so column key flags on the owning
			// table are recomputed after the removal attempt.
			transferDependentState(referenceConstraint.OwningTable);
		}
        
		/// <summary>
		/// Removes the persistent relationship, passed as an object, from the table owning the
		/// relationship's unique constraint; gated by DirectActionNotBlocked and skipped when the
		/// lookup reports Null.
		/// </summary>
		public virtual void  removeRelationship(IRelationship relationship) {
			if (relationship.DirectActionNotBlocked) {
				IDMRelationship dmRelationship = getRelationship(relationship);
				if (!dmRelationship.Null)
					getOwningTable(relationship).removeRelationship(dmRelationship);
			}
		}

		/// <summary>
		/// Removes a stored procedure package instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage) {
			// The package is removed from the schema resolved through OwingSchema, by persistent
			// name.
			if (storedProcedurePackage.DirectActionNotBlocked) {
				IDMStoredProcedurePackage dmStoredProcedurePackage = getStoredProcedurePackage(storedProcedurePackage);
				if (!dmStoredProcedurePackage.Null)
					getOwningSchema(storedProcedurePackage).removeStoredProcedurePackage(dmStoredProcedurePackage.Name);
			}
		}
		/// <summary>
		/// Removes a stored procedure instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeStoredProcedure(IStoredProcedure storedProcedure) {
			// Removed from the owning persistent stored procedure package by the procedure's
			// persistent name.
			if (storedProcedure.DirectActionNotBlocked) {
				IDMStoredProcedure dmStoredProcedure = getStoredProcedure(storedProcedure);
				if (!dmStoredProcedure.Null)
					getOwningStoredProcedurePackage(storedProcedure).removeStoredProcedure(dmStoredProcedure.Name);
			}
		}

		/// <summary>
		/// Removes a stored procedure parameter instance from the Persistent Data Model.
		/// </summary>
		public virtual void  removeStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter) {
			// Also used by the parameter renumbering consumer, which removes and re-adds each
			// existing parameter.
			if (storedProcedureParameter.DirectActionNotBlocked) {
				IDMParameter dmParameter = getStoredProcedureParameter(storedProcedureParameter);
				if (!dmParameter.Null)
					getOwningStoredProcedure(storedProcedureParameter).removeParameter(dmParameter.Name);
			}
		}
        
		/// <summary>
		/// Removes a view instance from the Persistent Data Model
		/// </summary>
		public virtual void  removeView(IView view) {
			// The view is removed from its owning schema by the persistent view's name.
			if (view.DirectActionNotBlocked) {
				IDMView dmView = getView(view);
				if (!dmView.Null)
					getOwningSchema(view).removeView(dmView.Name);
			}
		}
        
		/// <summary>
		/// Removes a view dependency instance from the Persistent Data Model
		/// </summary>
		public virtual void  removeViewDependency(IViewDependency viewDependency) {
			// The dependency object is removed from the client view, which is where
			// addViewDependency created it.
			if (viewDependency.DirectActionNotBlocked) {
				IDMViewDependency dmViewDependency = getViewDependency(viewDependency);
				if (!dmViewDependency.Null)
					getClientView(viewDependency).removeViewDependency(dmViewDependency);
			}
		}

		/// <summary>
		/// Modifies a database instance contained by the Persistent Data Model .
		/// </summary>
		public virtual void  modifyDatabase(IDatabase database) {
			// Looks up the persistent database by the identity stamped at add time and copies
			// state over it; nothing is re-created.
			transferState(database, getDatabase(database));
		}
        
		/// <summary>
		/// Modifies a package instance contained by the Persistent Data Model .
		/// </summary>
		public virtual void  modifySchema(ISchema schema) {
			// Schema state is copied onto the package found by identity, which also refreshes its
			// database link and traceability source.
			transferState(schema, getSchema(schema));
		}
        
		/// <summary>
		/// Modifies a domain package instance contained by the Persistent Data Model .
		/// </summary>
		public virtual void  modifyDomainPackage(IDomainPackage domainPackage) {
			// Re-applies the DBMS mapping and common state to the persistent domain package found
			// by identity.
			transferState(domainPackage, getDomainPackage(domainPackage));
		}
        
		/// <summary>
		/// Modifies a table instance contained by the Persistent Data Model .
		/// </summary>
		public virtual void  modifyTable(ITable table) {
			// Order matters: base tag values are reset, then state is copied, then columns are
			// renumbered, which can recreate persistent columns and give them new identities.
			IDMTable dmTable = getTable(table);
			dmTable.setBaseTagValues();
			transferState(table, dmTable);
			updateColumnOrdinalPositions(table, dmTable);
		}
		/// <summary>
		/// Modifies a table instance contained by the Persistent Data Model
		/// </summary>
		public virtual void  modifyAuxTable(IAUXTable auxtable) {
			// Same three steps as modifyTable; the aux table is passed to the ITable overload of
			// updateColumnOrdinalPositions.
			IDMAUXTable dmAuxTable = getAuxTable(auxtable);
			dmAuxTable.setBaseTagValues();
			transferState(auxtable, dmAuxTable);
			updateColumnOrdinalPositions(auxtable, dmAuxTable);
		}
		/// <summary>
		/// Modifies a tablespace instance contained by the Persistent Data Model.
		/// </summary>
		public virtual void  modifyTableSpace(ITableSpace tableSpace) {
			// The tablespace's container list is cleared and rebuilt inside its transferState, so
			// modification replaces containers wholesale.
			transferState(tableSpace, getTableSpace(tableSpace));
		}
        
		/// <summary>
		/// Modifies a tablespace dependency instance contained by the Persistent Data Model.
		/// </summary>
		public virtual void  modifyTableSpaceDependency(ITableSpaceDependency tableSpaceDependency) {
			// Tablespace dependency state is common state plus a base tag reset, applied to the
			// item found by identity.
			transferState(tableSpaceDependency, getTableSpaceDependency(tableSpaceDependency));
		}
        
		/// <summary>
		/// Modifies a domain instance to the Persistent Data Model.
		/// </summary>
		public virtual void  modifyDomain(IDomain domain) {
			// Base tag values are reset before the domain's state is copied, so the copy writes
			// onto freshly reset tags.
			IDMDomain dmDomain = getDomain(domain);
			dmDomain.setBaseTagValues();
			transferState(domain, dmDomain);
		}
        
		/// <summary>
		/// Walks the table's columns in their transitory order with a consumer that renumbers them
		/// and recreates their persistent counterparts.
		/// </summary>
		private void  updateColumnOrdinalPositions(ITable table, IDMTable dmTable) {
			table.enumerateColumns(new AnonymousClassIColumnConsumer(dmTable, this));
		}
		/// <summary>
		/// One instance serves one enumeration; its counter starts at zero and rises per column, so
		/// positions start at 1.
		/// </summary>
		private class AnonymousClassIColumnConsumer : IColumnConsumer {
			public AnonymousClassIColumnConsumer(IDMTable dmTable, DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(dmTable, enclosingInstance);
			}
			private void  InitBlock(IDMTable dmTable, DataModelTransitoryPersistentMediator enclosingInstance) {
				this.dmTable = dmTable;
				this.enclosingInstance = enclosingInstance;
			}
			private IDMTable dmTable;
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			/// <summary>
			/// Per-enumeration counter; for columns A, B and C it yields positions 1, 2 and 3.
			/// </summary>
			private int currentOrdinalPosition = 0;
			public virtual void  consumeColumn(IColumn column) {
				// Incremented before use, so the first column gets position 1 rather than 0.
				currentOrdinalPosition++;
				column.OrdinalPositionWithoutStateChange = currentOrdinalPosition;
				IDMColumn dmColumn = dmTable.getColumn(column.getName());
				// Only columns already present in the persistent table by name are recreated; a
				// column missing there keeps its old identity and only gets its new ordinal.
				if (!dmColumn.Null) {
					dmTable.removeColumn(column.getName());
					// Removing and re-adding recreates persistent columns one by one in
					// enumeration order, producing a new UniqueId that must be stamped back before
					// state transfer.
					dmColumn = dmTable.addColumn(column.getName());
					column.setUniqueIdentity(dmColumn.UniqueId);
					Enclosing_Instance.transferState(column, dmColumn);
				}
				// the xdp must have a key constraint and a trigger to serve up their column update ordinal positions
				column.enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer(this));
				column.enumerateDependentTriggers(new AnonymousClassITriggerConsumer(this));
			}
			private class AnonymousClassIKeyConstraintConsumer : IKeyConstraintConsumer {
				public AnonymousClassIKeyConstraintConsumer(AnonymousClassIColumnConsumer enclosingInstance) {
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(AnonymousClassIColumnConsumer enclosingInstance) {
					this.enclosingInstance = enclosingInstance;
				}
				private AnonymousClassIColumnConsumer enclosingInstance;
				public AnonymousClassIColumnConsumer Enclosing_Instance {
					get {
						return enclosingInstance;
					}
				}
				/// <summary>
				/// Re-transfers the key constraint, which clears and rebuilds its key list from
				/// current column identities and refreshes the owning table's key flags.
				/// </summary>
				public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint) {
					IDMConstraint dmKeyConstraint = Enclosing_Instance.Enclosing_Instance.getKeyConstraint(keyConstraint);
					// Tests against null rather than the Null flag used elsewhere before
					// transferring.
					if (dmKeyConstraint != null)
						Enclosing_Instance.Enclosing_Instance.transferState(keyConstraint, dmKeyConstraint);
				}
			}
			private class AnonymousClassITriggerConsumer : ITriggerConsumer {
				public AnonymousClassITriggerConsumer(AnonymousClassIColumnConsumer enclosingInstance) {
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(AnonymousClassIColumnConsumer enclosingInstance) {
					this.enclosingInstance = enclosingInstance;
				}
				private AnonymousClassIColumnConsumer enclosingInstance;
				public AnonymousClassIColumnConsumer Enclosing_Instance {
					get {
						return enclosingInstance;
					}
				}
				
				/// <summary>
				/// Re-transfers the trigger, which clears and rebuilds its key list from the
				/// current column identities.
				/// </summary>
				public virtual void  consumeTrigger(ITrigger trigger) {
					IDMTrigger dmTrigger = Enclosing_Instance.Enclosing_Instance.getTrigger(trigger);
					if (dmTrigger != null)
						Enclosing_Instance.Enclosing_Instance.transferState(trigger, dmTrigger);
				}
			}
		}

		/// <summary>
		/// Modifies a trigger instance contained by the Persistent Data Model
		/// </summary>
		public virtual void  modifyTrigger(ITrigger trigger) {
			IDMTrigger dmTrigger = getTrigger(trigger);
			dmTrigger.setBaseTagValues();
			transferState(trigger, dmTrigger);
		}

		/// <summary>
		/// Renumbers a procedure's parameters from 1 in enumeration order; called at the end of
		/// modifyStoredProcedure.
		/// </summary>
		private void  updateParameterOrdinalPositions(IStoredProcedure storedProcedure, IDMStoredProcedure dmStoredProcedure) {
			storedProcedure.enumerateStoredProcedureParameters(new AnonymousClassIStoredProcedureParameterConsumer(dmStoredProcedure, this));
		}
		private class AnonymousClassIStoredProcedureParameterConsumer : IStoredProcedureParameterConsumer {
			public AnonymousClassIStoredProcedureParameterConsumer(IDMStoredProcedure dmStoredProcedure, DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(dmStoredProcedure, enclosingInstance);
			}
			private void  InitBlock(IDMStoredProcedure dmStoredProcedure, DataModelTransitoryPersistentMediator enclosingInstance) {
				this.dmStoredProcedure = dmStoredProcedure;
				this.enclosingInstance = enclosingInstance;
			}
			private IDMStoredProcedure dmStoredProcedure;
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			/// <summary>
			/// Starts at zero and increments before use, so parameters P1, P2 and P3 get positions
			/// 1, 2 and 3.
			/// </summary>
			private int currentOrdinalPosition = 0;
			public virtual void  consumeStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter) {
				currentOrdinalPosition++;
				storedProcedureParameter.OrdinalPositionWithoutStateChange = currentOrdinalPosition;
				IDMParameter dmParameter = dmStoredProcedure.getParameter(storedProcedureParameter.getName());
				// Parameters found by name are removed and re-added through the public methods;
				// the removal is gated by DirectActionNotBlocked, the add is not, and the add
				// passes the parameter's OrdinalPosition to addParameter.
				if (!dmParameter.Null) {
					Enclosing_Instance.removeStoredProcedureParameter(storedProcedureParameter);
					Enclosing_Instance.addStoredProcedureParameter(storedProcedureParameter);
				}
			}
		}
		/// <summary>
		/// Updates Column positions. based on notifications from table
		/// </summary>
		private void  updateColumnOrdinalPositions(IView view, IDMView dmView) {
			view.enumerateColumns(new AnonymousClassIColumnConsumer1(dmView, this));
		}

		private class AnonymousClassIColumnConsumer1 : IColumnConsumer {
			public AnonymousClassIColumnConsumer1(IDMView dmView, DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(dmView, enclosingInstance);
			}
			private void  InitBlock(IDMView dmView, DataModelTransitoryPersistentMediator enclosingInstance) {
				this.dmView = dmView;
				this.enclosingInstance = enclosingInstance;
			}
			private IDMView dmView;
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			private int currentOrdinalPosition = 0;
			/// <summary>
			/// Same steps as the table consumer: number from 1, recreate a persistent column found
			/// by name, stamp its new identity, copy its state.
			/// </summary>
			public virtual void  consumeColumn(IColumn column) {
				currentOrdinalPosition++;
				column.OrdinalPositionWithoutStateChange = currentOrdinalPosition;
				IDMColumn dmColumn = dmView.getColumn(column.getName());
				if (!dmColumn.Null) {
					dmView.removeColumn(column.getName());
					dmColumn = dmView.addColumn(column.getName());
					column.setUniqueIdentity(dmColumn.UniqueId);
					Enclosing_Instance.transferState(column, dmColumn);
				}
			}
		}

		/// <summary>
		/// Update the key positions held by key constraints referencing the column.
		/// </summary>
		private void  transferDependentState(ITable table) {
			table.enumerateColumnsWithAllState(new AnonymousClassIColumnConsumer5(this));
		}
		private class AnonymousClassIColumnConsumer5 : IColumnConsumer {
			public AnonymousClassIColumnConsumer5(DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DataModelTransitoryPersistentMediator enclosingInstance) {
				this.enclosingInstance = enclosingInstance;
			}
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			/// <summary>
			/// Delegates to the IColumn overload of transferDependentState for each enumerated
			/// column.
			/// </summary>
			public virtual void  consumeColumn(IColumn column) {
				Enclosing_Instance.transferDependentState(column);
			}
		}
		/// <summary>
		/// Updates the columns in the keys referencing the given column.
		/// </summary>
		private void  transferDependentState(IColumn column) {
			IDMColumn dmColumn = getColumn(column);
			if (!dmColumn.Null) {
				// A column in both keys uses the combined setter; otherwise each flag is set on
				// its own, e.g. primary key only gives PrimaryKey true and ForeignKey false.
				if (column.PartOfPrimaryKey && column.PartOfForeignKey)
					dmColumn.setAsPartOfPrimaryKeyAndForeignKey();
				else {
					dmColumn.PrimaryKey = column.PartOfPrimaryKey;
					dmColumn.ForeignKey = column.PartOfForeignKey;
				}
			}
		}
        
		/// <summary>
		/// Modifies a check constraint instance contained by the Persistent Data Model
		/// </summary>
		public virtual void  modifyValueConstraint(IValueConstraint valueConstraint) {
			// Rewrites deferral settings and the check predicate on the persistent constraint
			// found by identity.
			transferState(valueConstraint, getValueConstraint(valueConstraint));
		}
        
		/// <summary>
		/// Modifies a column instance contained by the Persistent Data Model.
		/// </summary>
		public virtual void  modifyColumn(IColumn column) {
			// Key flags are refreshed first, then base tags are reset, then full column state is
			// copied on top.
			transferDependentState(column);
			IDMColumn dmColumn = getColumn(column);
			dmColumn.setBaseTagValues();
			transferState(column, dmColumn);
		}
        
		/// <summary>
		/// Modifies a unique constraint instance contained by the Persistent Data Model
		/// </summary>
		public virtual void  modifyUniqueConstraint(IUniqueConstraint uniqueConstraint) {
			// State first, then the owning table's columns get their key flags recomputed, since a
			// changed unique constraint can change primary key membership.
			transferState(uniqueConstraint, getUniqueConstraint(uniqueConstraint));
			transferDependentState(uniqueConstraint.OwningTable);
		}
        
		/// <summary>
		/// Modifies a reference constraint instance contained by the Persistent Data Model
		/// </summary>
		public virtual void  modifyReferenceConstraint(IReferenceConstraint referenceConstraint) {
			// Reference constraints affect foreign key membership, so the owning table's column
			// flags are recomputed after the state copy.
			transferState(referenceConstraint, getReferenceConstraint(referenceConstraint));
			transferDependentState(referenceConstraint.OwningTable);
		}
        
		/// <summary>
		/// Modifies an Index constraint instance contained by the Persistent Data Model.
		/// </summary>
		public virtual void  modifyIndexConstraint(IIndexConstraint indexConstraint) {
			// The index's key list is cleared and rebuilt inside its transferState.
			transferState(indexConstraint, getIndexConstraint(indexConstraint));
		}
        
		/// <summary>
		/// Unlike most modify methods, this one is gated by DirectActionNotBlocked and skips a
		/// relationship whose lookup reports Null before resetting base tags and copying state.
		/// </summary>
		public virtual void  modifyRelationship(IRelationship relationship) {
			if (relationship.DirectActionNotBlocked) {
				IDMRelationship dmRelationship = getRelationship(relationship);
				if (!dmRelationship.Null) {
					dmRelationship.setBaseTagValues();
					transferState(relationship, dmRelationship);
				}
			}
		}

		/// <summary>
		/// Modifies a stored procedure package instance contained by the Persistent Data Model.
		/// </summary>
		public virtual void  modifyStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage) {
			// Base tags are reset before the package state is copied.
			IDMStoredProcedurePackage dmStoredProcedurePackage = getStoredProcedurePackage(storedProcedurePackage);
			dmStoredProcedurePackage.setBaseTagValues();
			transferState(storedProcedurePackage, dmStoredProcedurePackage);
		}
		/// <summary>
		/// Modifies a stored procedure instance contained by the Persistent Data Model.
		/// </summary>
		public virtual void  modifyStoredProcedure(IStoredProcedure storedProcedure) {
			// After the procedure's own state is copied, its parameters are renumbered, which can
			// remove and re-add persistent parameters.
			IDMStoredProcedure dmStoredProcedure = getStoredProcedure(storedProcedure);
			dmStoredProcedure.setBaseTagValues();
			transferState(storedProcedure, dmStoredProcedure);
			updateParameterOrdinalPositions(storedProcedure, dmStoredProcedure);
		}

		/// <summary>
		/// Modifies a stored procedure parameter instance contained by the Persistent Data Model.
		/// </summary>
		public virtual void  modifyStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter) {
			// Base tag values are reset, then direction, type, size and default value are copied.
			IDMParameter dmParameter = getStoredProcedureParameter(storedProcedureParameter);
			dmParameter.setBaseTagValues();
			transferState(storedProcedureParameter, dmParameter);
		}
        
		/// <summary>
		/// Modifies a view instance contained by the Persistent Data Model
		/// </summary>
		public virtual void  modifyView(IView view) {
			// State is copied before the columns are renumbered and recreated by name.
			IDMView dmView = getView(view);
			dmView.setBaseTagValues();
			transferState(view, dmView);
			updateColumnOrdinalPositions(view, dmView);
		}
        
		/// <summary>
		/// Modifies a view dependency instance contained by the Persistent Data Model
		/// </summary>
		public virtual void  modifyViewDependency(IViewDependency viewDependency) {
			// Gated the same way as modifyRelationship: blocked or not-found dependencies are left
			// untouched.
			if (viewDependency.DirectActionNotBlocked) {
				IDMViewDependency dmViewDependency = getViewDependency(viewDependency);
				if (!dmViewDependency.Null) {
					dmViewDependency.setBaseTagValues();
					transferState(viewDependency, dmViewDependency);
				}
			}
		}

		/// <summary>Associates a unique identity to the transitory model's elements.</summary>
		private void  setUniqueIdentity(IAbstractDataModelElement abstractDataModelElement, IDMItem dmItem) {
			abstractDataModelElement.setUniqueIdentity((IUniqueIdentity) dmItem.UniqueId);
		}

		/// <summary>
		/// Each lookup below finds a persistent item by the transitory element's stamped unique
		/// identity; the remove methods test the result's Null flag before using it.
		/// </summary>
		private IDMDatabase getDatabase(IDatabase database) {
			return persistentDataModel.findDatabaseByUniqueIdentity(database.getUniqueIdentity());
		}
        
		private IDMPackage getSchema(ISchema schema) {
			return persistentDataModel.findPackageByUniqueIdentity(schema.getUniqueIdentity());
		}
        
		private IDMDomainPackage getDomainPackage(IDomainPackage domainPackage) {
			return persistentDataModel.findDomainPackageByUniqueIdentity(domainPackage.getUniqueIdentity());
		}
        
		private IDMTable getTable(ITable table) {
			return persistentDataModel.findTableByUniqueIdentity(table.getUniqueIdentity());
		}
		private IDMAUXTable getAuxTable(IAUXTable auxtable) {
			return persistentDataModel.findAuxTableByUniqueIdentity(auxtable.getUniqueIdentity());
		}
        
		private IDMTableSpace getTableSpace(ITableSpace tableSpace) {
			return persistentDataModel.findTableSpaceByUniqueIdentity(tableSpace.getUniqueIdentity());
		}
		private IDMTableSpaceDependency getTableSpaceDependency(ITableSpaceDependency tableSpaceDependency) {
			return persistentDataModel.findTableSpaceDependencyByUniqueIdentity(tableSpaceDependency.getUniqueIdentity());
		}

		private IDMDomain getDomain(IDomain domain) {
			return persistentDataModel.findDomainByUniqueIdentity(domain.getUniqueIdentity());
		}
        
		private IDMTrigger getTrigger(ITrigger trigger) {
			return persistentDataModel.findTriggerByUniqueIdentity(trigger.getUniqueIdentity());
		}

		private IDMColumn getColumn(IColumn column) {
			return persistentDataModel.findColumnByUniqueIdentity(column.getUniqueIdentity());
		}
        
		/// <summary>
		/// Value, unique, reference and key constraints all resolve through the same
		/// findConstraintByUniqueIdentity call.
		/// </summary>
		private IDMConstraint getValueConstraint(IValueConstraint valueConstraint) {
			return persistentDataModel.findConstraintByUniqueIdentity(valueConstraint.getUniqueIdentity());
		}
        
		private IDMConstraint getUniqueConstraint(IUniqueConstraint uniqueConstraint) {
			return persistentDataModel.findConstraintByUniqueIdentity(uniqueConstraint.getUniqueIdentity());
		}
        
		private IDMIndex getIndexConstraint(IIndexConstraint indexConstraint) {
			return persistentDataModel.findIndexByUniqueIdentity(indexConstraint.getUniqueIdentity());
		}
        
		private IDMConstraint getReferenceConstraint(IReferenceConstraint referenceConstraint) {
			return persistentDataModel.findConstraintByUniqueIdentity(referenceConstraint.getUniqueIdentity());
		}
        
		private IDMConstraint getKeyConstraint(IKeyConstraint keyConstraint) {
			return persistentDataModel.findConstraintByUniqueIdentity(keyConstraint.getUniqueIdentity());
		}
        
		private IDMRelationship getRelationship(IRelationship relationship) {
			return persistentDataModel.findRelationshipByUniqueIdentity(relationship.getUniqueIdentity());
		}
        
		private IDMStoredProcedurePackage getStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage) {
			return persistentDataModel.findStoredProcedurePackageByUniqueIdentity(storedProcedurePackage.getUniqueIdentity());
		}
		private IDMStoredProcedure getStoredProcedure(IStoredProcedure storedProcedure) {
			return persistentDataModel.findStoredProcedureByUniqueIdentity(storedProcedure.getUniqueIdentity());
		}

		private IDMParameter getStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter) {
			return persistentDataModel.findParameterByUniqueIdentity(storedProcedureParameter.getUniqueIdentity());
		}
        
		private IDMView getView(IView view) {
			return persistentDataModel.findViewByUniqueIdentity(view.getUniqueIdentity());
		}
        
		private IDMViewDependency getViewDependency(IViewDependency viewDependency) {
			return persistentDataModel.findViewDependencyByUniqueIdentity(viewDependency.getUniqueIdentity());
		}

		/// <summary>
		/// These overloads climb to the owning schema and then take its OwningDatabase, resolved to
		/// a persistent database by identity.
		/// </summary>
		private IDMDatabase getOwningDatabase(ITable table) {
			return getOwningDatabase(table.getOwningSchema());
		}
		private IDMDatabase getOwningDatabase(IStoredProcedurePackage storedProcedurePackage) {
			return getOwningDatabase(storedProcedurePackage.OwingSchema);
		}
		private IDMDatabase getOwningDatabase(ISchema schema) {
			return getDatabase(schema.OwningDatabase);
		}
		private IDMDatabase getOwningDatabase(ITableSpace tableSpace) {
			return getDatabase(tableSpace.OwningDatabase);
		}
		private IDMDatabase getOwningDatabase(IView view) {
			return getOwningDatabase(view.getOwningSchema());
		}
        
		/// <summary>
		/// A relationship belongs to the table owning its unique constraint, the same table
		/// addRelationship creates it on.
		/// </summary>
		private IDMTable getOwningTable(IRelationship relationship) {
			return getTable(relationship.getUniqueConstraintOwningTable());
		}
        
		private IDMTable getOwningTable(IConstraint constraint) {
			return getTable(constraint.OwningTable);
		}
		private IDMTable getOwningTable(ITrigger trigger) {
			// The owning entity is cast to ITable, so callers decide table versus view with
			// isTable before calling.
			return getTable((ITable) trigger.getOwningEntity());
		}
		private IDMTable getOwningTable(IColumn column) {
			return getTable((ITable) column.getOwningEntity());
		}
        
		/// <summary>
		/// A tablespace dependency's database is its Supplier, so adds and removes target the
		/// supplier database.
		/// </summary>
		private IDMDatabase getOwningDatabase(ITableSpaceDependency dependency) {
			return getDatabase(dependency.Supplier);
		}
		private IDMView getOwningView(IColumn column) {
			// Counterpart of the table cast: used only after isTable has returned false for the
			// owning entity.
			return getView((IView) column.getOwningEntity());
		}
		private IDMView getOwningView(ITrigger trigger) {
			return getView((IView) trigger.getOwningEntity());
		}
        
		private IDMDomain getOwningDomain(IValueConstraint valueConstraint) {
			// Value constraints are cast to ICheckConstraint to reach OwningDomain; used only when
			// DomainConstraint is true.
			return getDomain(((ICheckConstraint) valueConstraint).OwningDomain);
		}
        
		private IDMPackage getOwningSchema(IEntity entity) {
			return getSchema(entity.getOwningSchema());
		}
		private IDMPackage getOwningSchema(IStoredProcedurePackage storedProcedurePackage) {
			return getSchema(storedProcedurePackage.OwingSchema);
		}
        
		private IDMStoredProcedurePackage getOwningStoredProcedurePackage(IStoredProcedure storedProcedure) {
			return getStoredProcedurePackage(storedProcedure.getOwningStoredProcedurePackage());
		}
		private IDMStoredProcedure getOwningStoredProcedure(IStoredProcedureParameter storedProcedureParameter) {
			return getStoredProcedure(storedProcedureParameter.OwningStoredProcedure);
		}
        
		private IDMDomainPackage getOwningDomainPackage(IDomain domain) {
			return getDomainPackage(domain.OwingDomainPackage);
		}
        
		/// <summary>
		/// The supplier is cast by kind; addViewDependency calls the table variant only after
		/// getSupplier().isTable() returned true.
		/// </summary>
		private IDMTable getSupplierTable(IViewDependency viewDependency) {
			return getTable((ITable) viewDependency.getSupplier());
		}
		private IDMView getSupplierView(IViewDependency viewDependency) {
			return getView((IView) viewDependency.getSupplier());
		}
		private IDMView getClientView(IViewDependency viewDependency) {
			return getView(viewDependency.Client);
		}
        
		/// <summary>
		/// Copies name, code-name tag and comment shared by every element kind; the name and
		/// code-name steps sit inside a COMException catch, so a failure there skips the remaining
		/// steps in the try but not the comment.
		/// </summary>
		private void  transferCommonState(IAbstractDataModelElement abstractDataModelElement, IDMItem dmItem) {
			try	{
				dmItem.Name = abstractDataModelElement.getName();
				// Read after the persistent name is set, so it holds the transitory name again.
				string oldName = abstractDataModelElement.getName();
				string oldStoredName = abstractDataModelElement.StoredName;
				// Tables only: a non-empty stored name that differs from the current name is
				// overwritten with it, e.g. name ORDERS with stored name ORDER gives stored name
				// ORDERS.
				if (abstractDataModelElement is ITable && oldStoredName != null && oldStoredName.Length > 0 && !oldName.Equals(oldStoredName)) {
					abstractDataModelElement.StoredName = abstractDataModelElement.getName();
				}
				string codeName = abstractDataModelElement.getCodeName();
				// The code name is kept as a tag under Tags_Fields.CODE_NAME rather than as a
				// property.
				dmItem.setTagValue(Tags_Fields.CODE_NAME, codeName);
			} catch (System.Runtime.InteropServices.COMException) {
			}
			// Written outside the try, so the comment is copied even when a name or tag write
			// failed.
			dmItem.Comment = abstractDataModelElement.getComment();
		}

		/// <summary>
		/// Copies location and translates the database type enum into the persistent
		/// target-database label; a type missing from the switch leaves the current label
		/// unchanged.
		/// </summary>
		private void  transferState(IDatabase database, IDMDatabase dmDatabase) {
			transferCommonState(database, dmDatabase);
			dmDatabase.setLocation(database.DatabaseLocation);
			switch (database.DatabaseType) {
				case DatabaseType.IBMDB2_UDB_V5:
					dmDatabase.setTargetDatabase("DB2 UDB 5.2");
					break;
				case DatabaseType.IBMDB2_UDB_V61:
					dmDatabase.setTargetDatabase("DB2 UDB 6.1");
					break;
				case DatabaseType.IBMDB2_UDB_V70:
					dmDatabase.setTargetDatabase("DB2 UDB 7.0");
					break;
				case DatabaseType.IBMDB2_MVS_V5:
					dmDatabase.setTargetDatabase("DB2 OS390 V5");
					break;
				case DatabaseType.IBMDB2_MVS_V6:
					dmDatabase.setTargetDatabase("DB2 OS390 V6");
					break;
				case DatabaseType.MSSql_Server_65:
					dmDatabase.setTargetDatabase("SQL Server 6.5");
					break;
				case DatabaseType.MSSql_Server_70:
					dmDatabase.setTargetDatabase("SQL Server 7.0");
					break;
				case DatabaseType.MSSql_Server_80:
					dmDatabase.setTargetDatabase("SQL Server 2000");
					break;
				case DatabaseType.ORACLE73:
					dmDatabase.setTargetDatabase("Oracle 7.3");
					break;
				case DatabaseType.ORACLE80:
					dmDatabase.setTargetDatabase("Oracle 8");
					break;
				case DatabaseType.ORACLE90:
					dmDatabase.setTargetDatabase("Oracle 9i");
					break;
				case DatabaseType.SYBASE120:
					dmDatabase.setTargetDatabase("Sybase Adaptive Server 12.x");
					break;
				case DatabaseType.ANSI:
					dmDatabase.setTargetDatabase("ANSI SQL");
					break;
			}
			// Only the two database types tested here get buffer pools, AS clause, StoGroup,
			// encoding and CreateSteExist copied; for other types these persistent fields keep
			// their values.
			if (database.DatabaseType == DatabaseType.IBMDB2_MVS_V5 || database.DatabaseType == DatabaseType.IBMDB2_MVS_V6) {
				dmDatabase.BufferPool = database.BufferPool;
				dmDatabase.IndexBP = database.IndexBP;
				dmDatabase.AsClause = database.AsClause;
				dmDatabase.StoGroup = database.StoGroup;
				// Unrecognised encodings map to Encoding_Fields.Empty, so the persistent value is
				// always overwritten in this branch.
				switch (database.Encoding) {
					case ENCODING_Fields.ASCII:
						dmDatabase.setEncoding(Encoding_Fields.Ascii);
						break;
					case ENCODING_Fields.EBCDIC:
						dmDatabase.setEncoding(Encoding_Fields.Ebcdic);
						break;
					case ENCODING_Fields.UNICODE:
						dmDatabase.setEncoding(Encoding_Fields.Unicode);
						break;
					default:
						dmDatabase.setEncoding(Encoding_Fields.Empty);
						break;
				}
				if (database.CreateSteExist)
					dmDatabase.CreateSteExist = true;
				else
					dmDatabase.CreateSteExist = false;
			}
		}
        
		/// <summary>
		/// The database link is written only when the owning database is not void, leaving an
		/// earlier link in place otherwise.
		/// </summary>
		private void  transferState(ISchema schema, IDMPackage dmSchema) {
			transferCommonState(schema, dmSchema);
			if (schema.OwningDatabase.NotVoid)
				dmSchema.Database = getOwningDatabase(schema);
			// With a defined traceability link the source id is always copied, but a source type
			// is written only for OMPACKAGE sources.
			if (schema.TraceabilityLink.Defined) {
				dmSchema.setSourceId(schema.TraceabilityLink.SourceUniqueIdentity);
				if (schema.TraceabilityLink.SourceType == SourceType.OMPACKAGE)
					dmSchema.setSourceType(persistent.interfaces.data.SourceType_Fields.omPackage);
			}
		}
        
		private void  transferState(IDomainPackage domainPackage, IDMDomainPackage dmDomainPackage) {
			transferCommonState(domainPackage, dmDomainPackage);
			// Maps the transitory DBMS enum to the persistent one; values not listed leave the
			// persistent DBMS unchanged.
			switch (domainPackage.DBMS) {
				case DBMSType.IBM_SQL_SERVER:
					dmDomainPackage.setDBMS(DBMSType_Fields.sqlserver);
					break;
				case DBMSType.ORACLE:
					dmDomainPackage.setDBMS(DBMSType_Fields.oracle);
					break;
				case DBMSType.IBM_DB2:
					dmDomainPackage.setDBMS(DBMSType_Fields.db2);
					break;
				case DBMSType.IBM_DB2_MVS:
					dmDomainPackage.setDBMS(DBMSType_Fields.db2_mvs);
					break;
				case DBMSType.SQL_92:
					dmDomainPackage.setDBMS(DBMSType_Fields.sql92);
					break;
				case DBMSType.SYBASE:
					dmDomainPackage.setDBMS(DBMSType_Fields.sybase);
					break;
			}
		}
        
		private void  transferState(ITable table, IDMTable dmTable) {
			transferCommonState(table, dmTable);
			// The database link is set only when the owning schema's database is not void.
			if (table.getOwningSchema().OwningDatabase.NotVoid)
				dmTable.Database = getOwningDatabase(table);
			// A table without an associated tablespace has its tablespace id cleared, so dropping
			// the association removes a stale id.
			if (table.AssociatedWithTableSpace)
				dmTable.setTableSpaceID(table.AssociatedTableSpace.getUniqueIdentity());
			else
				dmTable.clearTableSpaceID();
			// Audit, data capture and encoding are copied only for the two database types in the
			// case labels; each inner switch ends in an Empty default, so those fields are always
			// overwritten there.
			switch (table.getOwningSchema().OwningDatabase.DatabaseType) {
				case DatabaseType.IBMDB2_MVS_V5:
				case DatabaseType.IBMDB2_MVS_V6:{
						switch (table.Audit) {
							case AuditType.ALL:
								dmTable.setAudit(Audit_Fields.All);
								break;
							case AuditType.CHANGES:
								dmTable.setAudit(Audit_Fields.Changes);
								break;
							case AuditType.NONE:
								dmTable.setAudit(Audit_Fields.None);
								break;
							default:
								dmTable.setAudit(Audit_Fields.Empty);
								break;
						}
						switch (table.DataCapture) {
							case DataCaptureType.CHANGES:
								dmTable.setDataCapture(DataCapture_Fields.Changes);
								break;
							case DataCaptureType.NONE:
								dmTable.setDataCapture(DataCapture_Fields.None);
								break;
							default:
								dmTable.setDataCapture(DataCapture_Fields.Empty);
								break;
						}
						switch (table.Encoding) {
							case ENCODING_Fields.ASCII:
								dmTable.setEncoding(Encoding_Fields.Ascii);
								break;
							case ENCODING_Fields.EBCDIC:
								dmTable.setEncoding(Encoding_Fields.Ebcdic);
								break;
							case ENCODING_Fields.UNICODE:
								dmTable.setEncoding(Encoding_Fields.Unicode);
								break;
							// Tables map NOT_USED to Encoding_Fields.None, while the database
							// encoding switch above has no such case and sends it to Empty.
							case ENCODING_Fields.NOT_USED:
								dmTable.setEncoding(Encoding_Fields.None);
								break;
							default:
								dmTable.setEncoding(Encoding_Fields.Empty);
								break;
						}
					}
					break;
			}
			// The source id is always copied with a defined link; source types not listed leave
			// the persistent source type unchanged.
			if (table.TraceabilityLink.Defined) {
				dmTable.setSourceId(table.TraceabilityLink.SourceUniqueIdentity);
				switch (table.TraceabilityLink.SourceType) {
					case SourceType.ASSOCIATION_CLASS:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.associationClass);
						break;
					case SourceType.OMCLASS:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.omClass);
						break;
					case SourceType.NTON_ASSOCIATION:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.NtoNAssiciation);
						break;
					case SourceType.ONETON_ASSOCIATION:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.ONEtoNAssociation);
						break;
					case SourceType.QUALIFIED_CLASS:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.qualifiedClass);
						break;
					case SourceType.ROLE_DOWN:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.roledown);
						break;
					case SourceType.ROLE_UPWARD:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.roleup);
						break;
					case SourceType.MIINSTANTIATOR_SUBTYPE:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.subtype);
						break;
					case SourceType.MIINSTANTIATOR_SUPERTYPE:
						dmTable.setSourceType(persistent.interfaces.data.SourceType_Fields.supertype);
						break;
				}
			}
			// The LIKE-statement settings are copied unconditionally, whatever the database type.
			dmTable.setHasLikeStatement(table.HasLikeStatement());
			dmTable.setLikeTableName(table.LikeTableName);
			dmTable.setLikeIncludeIdentity(table.LikeIncludeIndentity);
			dmTable.setLikeColumnAttr(table.LikeColumnAttr);
		}
		/// <summary>
		/// Runs the full table transfer first through casts, then adds the associated table id,
		/// partition and traceability data specific to aux tables.
		/// </summary>
		private void  transferState(IAUXTable auxtable, IDMAUXTable dmAuxTable) {
			transferState((ITable) auxtable, (IDMTable) dmAuxTable);
			// Without an associated table the table id is cleared rather than left behind.
			if (auxtable.AssociatedWithTable)
				dmAuxTable.setTableID(auxtable.AssociatedTable.getUniqueIdentity());
			else
				dmAuxTable.clearTableID();
			dmAuxTable.setPartition(auxtable.getPartition());
			// The source id and type are written again with the same mapping the table transfer
			// already applied.
			if (auxtable.TraceabilityLink.Defined) {
				dmAuxTable.setSourceId(auxtable.TraceabilityLink.SourceUniqueIdentity);
				switch (auxtable.TraceabilityLink.SourceType) {
					case SourceType.ASSOCIATION_CLASS:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.associationClass);
						break;
					case SourceType.OMCLASS:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.omClass);
						break;
					case SourceType.NTON_ASSOCIATION:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.NtoNAssiciation);
						break;
					case SourceType.ONETON_ASSOCIATION:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.ONEtoNAssociation);
						break;
					case SourceType.QUALIFIED_CLASS:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.qualifiedClass);
						break;
					case SourceType.ROLE_DOWN:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.roledown);
						break;
					case SourceType.ROLE_UPWARD:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.roleup);
						break;
					case SourceType.MIINSTANTIATOR_SUBTYPE:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.subtype);
						break;
					case SourceType.MIINSTANTIATOR_SUPERTYPE:
						dmAuxTable.setSourceType(persistent.interfaces.data.SourceType_Fields.supertype);
						break;
				}
			}
		}
		/// <summary>
		/// Copies the domain's flags and keeps its DomainColumn's type and name in step with the
		/// domain.
		/// </summary>
		private void  transferState(IDomain domain, IDMDomain dmDomain) {
			transferCommonState(domain, dmDomain);
			dmDomain.setPersistToServer(domain.PersistToServer());
			IDMColumn dmDomainColumn = dmDomain.DomainColumn;
			dmDomainColumn.Type = domain.DataType;
			dmDomainColumn.Name = domain.getName();
			dmDomain.ForBitData = domain.ForBitData;
			dmDomain.Nullable = domain.Nullable;
			dmDomain.Unique = domain.Unique;

			// Length and precision both write Length, precision second, so a type with both
			// configurable keeps precision: size 10 and precision 12 give Length 12.
			if (domain.queryIsLengthConfigurable())
				dmDomain.Length = domain.DataTypeSize;
			if (domain.queryIsPrecisionConfigurable())
				dmDomain.Length = domain.DataTypePrecision;
			if (domain.queryIsScaleConfigurable()) {
				dmDomain.Scale = domain.DataTypeScale;
			}
			// With a default value, the value and a label for its kind are copied; kinds not
			// listed leave the label unchanged, and without a default the label becomes No Default
			// Value.
			if (domain.hasDefaultValue()) {
				dmDomain.DefaultValue = domain.DefaultValue;
				switch (domain.DefaultValueType) {
					case Constraint_Fields.EUIUinitialized:
						dmDomain.DefaultValueType = "Constant Value";
						break;
					case Constraint_Fields.User:
						dmDomain.DefaultValueType = "Expression";
						break;
					case Constraint_Fields.Null:
						dmDomain.DefaultValueType = "Set to NULL";
						break;
					case Constraint_Fields.Date:
						dmDomain.DefaultValueType = "Current Date";
						break;
					case Constraint_Fields.Time:
						dmDomain.DefaultValueType = "Current Time";
						break;
					case Constraint_Fields.User2:
						dmDomain.DefaultValueType = "Current User";
						break;
					case Constraint_Fields.Id:
						dmDomain.DefaultValueType = "Current Id";
						break;
					case Constraint_Fields.timestamp:
						dmDomain.DefaultValueType = "Current Timestamp";
						break;
				}
			} else
				dmDomain.DefaultValueType = "No Default Value";
		}
        
		/// <summary>
		/// Copies events, timing, body, old and new references, row flag and WHEN clause, then
		/// rebuilds the key list.
		/// </summary>
		private void  transferState(ITrigger trigger, IDMTrigger dmTrigger) {
			transferCommonState(trigger, dmTrigger);
			dmTrigger.setInsertEvent(trigger.InsertEvent);
			dmTrigger.setUpdateEvent(trigger.UpdateEvent);
			dmTrigger.setDeleteEvent(trigger.DeleteEvent);
			// Timing kinds not listed in the switch leave the persistent trigger type unchanged.
			switch (trigger.TriggerType) {
				case TriggerType.BEFORE:
					dmTrigger.setType(persistent.interfaces.data.TriggerType_Fields.Before);
					break;
				case TriggerType.AFTER:
					dmTrigger.setType(persistent.interfaces.data.TriggerType_Fields.After);
					break;
				case TriggerType.INSTEAD_OF:
					dmTrigger.setType(persistent.interfaces.data.TriggerType_Fields.InsteadOf);
					break;
			}
			dmTrigger.TriggerBody = trigger.ActionBody;
			dmTrigger.RefOldTable = trigger.ReferenceOldTable;
			dmTrigger.RefNewTable = trigger.ReferenceNewTable;
			dmTrigger.RefOldRow = trigger.ReferenceOldRow;
			dmTrigger.RefNewRow = trigger.ReferenceNewRow;
			dmTrigger.setIsRow(trigger.Row);
			dmTrigger.WhenClause = trigger.WhenClause;
			// The key list is cleared first so each transfer rebuilds it from scratch and no key
			// of a removed or recreated column remains.
			dmTrigger.clearKeyList();
			trigger.enumerateKey(new AnonymousClassIColumnConsumer2(trigger, dmTrigger, this));
		}
		/// <summary>
		/// Adds each enumerated column to the persistent trigger's key list with its position from
		/// the trigger's update key.
		/// </summary>
		private class AnonymousClassIColumnConsumer2 : IColumnConsumer {
			public AnonymousClassIColumnConsumer2(ITrigger trigger, IDMTrigger dmTrigger, DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(trigger, dmTrigger, enclosingInstance);
			}
			private void  InitBlock(ITrigger trigger, IDMTrigger dmTrigger, DataModelTransitoryPersistentMediator enclosingInstance) {
				this.trigger = trigger;
				this.dmTrigger = dmTrigger;
				this.enclosingInstance = enclosingInstance;
			}
			private ITrigger trigger;
			private IDMTrigger dmTrigger;
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			public virtual void  consumeColumn(IColumn column) {
				int ordinalPosition = trigger.getColumnOrdinalPositionFromUpdateKey(column);
				// The trigger key takes the column's whole unique identity, while constraint and
				// index keys below take its Identifier.
				dmTrigger.addKey(column.getUniqueIdentity(), ordinalPosition);
			}
		}
		private void  transferState(IColumn column, IDMColumn dmColumn) {
			// User properties are copied before the common state, so they are set even when the
			// COMException path skips the name and code name.
			dmColumn.UserProperties = column.UserProperties;
			transferCommonState(column, dmColumn);
			dmColumn.setOrdinal(column.OrdinalPosition);

			// Type, default, size, nullability, identity and bit-data flags are copied only when
			// the column has a defined data type.
			if (column.DataTypeDefined) {
				dmColumn.Type = column.DataType;
				dmColumn.InitialValue = column.DefaultValue;
				// As with domains, precision is written after length and wins when both are
				// configurable.
				if (column.queryIsLengthConfigurable())
					dmColumn.setLength(column.DataTypeSize);
				if (column.queryIsPrecisionConfigurable())
					dmColumn.setLength(column.DataTypePrecision);
				if (column.queryIsScaleConfigurable()) {
					dmColumn.setScale(column.DataTypeScale);
				}
				dmColumn.setNullable(column.Nullable);
				dmColumn.setIdentity(column.Identity);
				dmColumn.setForBitData(column.ForBitData);
			}
			// ExplicitNullable is written on every transfer, outside the data type check.
			if (column.ExplicitNullable)
				dmColumn.ExplicitNullable = true;
			else
				dmColumn.ExplicitNullable = false;
			// Column kind is chosen in order: derived first, then domain typed, then native; a
			// derived column's Type is replaced by its derivation expression, overwriting any data
			// type set above.
			if (column.isDerived()) {
				dmColumn.setColumnType("Computed Column");
				dmColumn.Type = column.DerivationExpression;
			} else if (column.DomainDataType) {
				dmColumn.setColumnType("Domain");
				// A domain-typed column stores the domain's name as its type and also records the
				// domain's name and identity.
				dmColumn.Type = column.DependingOnDomain.getName();
				dmColumn.setDependOnDomainName(column.DependingOnDomain.getName());
				dmColumn.setDependOnDomainID(column.DependingOnDomain.getUniqueIdentity());
			} else {
				dmColumn.setColumnType("Native");
			}
			// Same default-value labelling as domains and stored procedures, written through
			// setter methods.
			if (column.hasDefaultValue()) {
				dmColumn.setDefaultValue(column.DefaultValue);
				switch (column.DefaultValueType) {
					case Constraint_Fields.EUIUinitialized:
						dmColumn.setDefaultValueType("Constant Value");
						break;
					case Constraint_Fields.User:
						dmColumn.setDefaultValueType("Expression");
						break;
					case Constraint_Fields.Null:
						dmColumn.setDefaultValueType("Set to NULL");
						break;
					case Constraint_Fields.Date:
						dmColumn.setDefaultValueType("Current Date");
						break;
					case Constraint_Fields.Time:
						dmColumn.setDefaultValueType("Current Time");
						break;
					case Constraint_Fields.User2:
						dmColumn.setDefaultValueType("Current User");
						break;
					case Constraint_Fields.Id:
						dmColumn.setDefaultValueType("Current Id");
						break;
					case Constraint_Fields.timestamp:
						dmColumn.setDefaultValueType("Current Timestamp");
						break;
				}
			} else
				dmColumn.setDefaultValueType("No Default Value");
			// Column source types use their own labels; kinds not listed leave the persistent
			// source type unchanged.
			if (column.TraceabilityLink.Defined) {
				dmColumn.setSourceId(column.TraceabilityLink.SourceUniqueIdentity);
				switch (column.TraceabilityLink.SourceType) {
					case SourceType.COLUMN:
						dmColumn.setSourceType("Column");
						break;
					case SourceType.FOREIGN_KEY:
						dmColumn.setSourceType("Migrated Foreign Key");
						break;
					case SourceType.KEY:
						dmColumn.setSourceType("Surrogate Key");
						break;
					case SourceType.UNKNOWN:
						dmColumn.setSourceType("Unknown");
						break;
					case SourceType.VIEW_COLUMN:
						dmColumn.setSourceType("View Column");
						break;
				}
			}
			// Order, generated type and identity options are copied only for the two database
			// types in the case labels; an unknown generated type becomes the empty string.
			switch (column.getOwningEntity().getOwningSchema().OwningDatabase.DatabaseType) {
				case DatabaseType.IBMDB2_MVS_V5:
				case DatabaseType.IBMDB2_MVS_V6:{
						dmColumn.setOrder(column.ColumnOrder);
						switch (column.GeneratedType) {
							case GeneratedType.ALWAYS:
								dmColumn.setGeneratedType("Always");
								break;
							case GeneratedType.BY_DEFAULT:
								dmColumn.setGeneratedType("ByDefault");
								break;
							default:
								dmColumn.setGeneratedType("");
								break;
						}
						// Identity options are copied only for identity columns, and each optional
						// limit also sets a has or has-no flag so an absent value is recorded as
						// absent.
						if (column.Identity) {
							dmColumn.setStartWith(column.StartWith);
							dmColumn.setIncrement(column.Increment);
							dmColumn.setCycle(column.Cycle);
							dmColumn.setCacheValue(column.CacheValue);
							dmColumn.setMaxValue(column.MaxValue);
							dmColumn.setMinValue(column.MinValue);
							if (column.hasStartWith())
								dmColumn.setHasStartWith();
							else
								dmColumn.setHasNoStartWith();
							if (column.hasIncrement())
								dmColumn.setHasIncrement();
							else
								dmColumn.setHasNoIncrement();
							if (column.hasMaxValue())
								dmColumn.setHasMaxValue();
							else
								dmColumn.setHasNoMaxValue();
							if (column.hasMinValue())
								dmColumn.setHasMinValue();
							else
								dmColumn.setHasNoMinValue();
						}
					}
					break;
			}
		}
        
		/// <summary>
		/// Copies deferral settings, clustering and fill factor for unique constraints, rebuilds
		/// the key list and finally refreshes the owning table's column key flags.
		/// </summary>
		private void  transferState(IKeyConstraint keyConstraint, IDMConstraint dmConstraint) {
			transferCommonConstraintState(keyConstraint, dmConstraint);
			// Only unique constraints carry index clustering and fill factor, read through a cast
			// to IUniqueConstraint.
			if (keyConstraint.UniqueConstraint) {
				dmConstraint.setClustered(((IUniqueConstraint) keyConstraint).IndexClustered);
				dmConstraint.setFillFactor(((IUniqueConstraint) keyConstraint).IndexFillFactor);
			}
			// Cleared before enumeration so the persistent key list matches the transitory key
			// exactly, in the ordinals reported by getColumnOrdinalPositionFromKey.
			dmConstraint.clearKeyList();
			keyConstraint.enumerateKey(new AnonymousClassIColumnConsumer3(keyConstraint, dmConstraint, this));
			transferDependentState(keyConstraint.OwningTable);
		}
		private class AnonymousClassIColumnConsumer3 : IColumnConsumer {
			public AnonymousClassIColumnConsumer3(IKeyConstraint keyConstraint, IDMConstraint dmConstraint, DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(keyConstraint, dmConstraint, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraint keyConstraint, IDMConstraint dmConstraint, DataModelTransitoryPersistentMediator enclosingInstance) {
				this.keyConstraint = keyConstraint;
				this.dmConstraint = dmConstraint;
				this.enclosingInstance = enclosingInstance;
			}
			private IKeyConstraint keyConstraint;
			private IDMConstraint dmConstraint;
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			public virtual void  consumeColumn(IColumn column) {
				int ordinalPosition = keyConstraint.getColumnOrdinalPositionFromKey(column);
				// Constraint keys store the column identity's Identifier plus its position in the
				// key.
				dmConstraint.addKey(column.getUniqueIdentity().Identifier, ordinalPosition);
			}
		}
        
		/// <summary>
		/// Indexes take only common state, not deferral settings, then unique, clustered and fill
		/// factor, the extra options for the two database types in the case labels, and a rebuilt
		/// key list.
		/// </summary>
		private void  transferState(IIndexConstraint indexConstraint, IDMIndex dmIndex) {
			transferCommonState(indexConstraint, dmIndex);
			dmIndex.setUnique(indexConstraint.IndexUnique);
			dmIndex.setClustered(indexConstraint.IndexClustered);
			dmIndex.setFillFactor(indexConstraint.IndexFillFactor);
			switch (indexConstraint.OwningTable.getOwningSchema().OwningDatabase.DatabaseType) {
				case DatabaseType.IBMDB2_MVS_V5:
				case DatabaseType.IBMDB2_MVS_V6:{
						// The USING block expression is copied only when present, so an absent
						// block leaves the persistent value unchanged.
						if (indexConstraint.hasUsingBlock())
							dmIndex.UsingBlock = indexConstraint.UsingBlock.Expression;
						dmIndex.setFreePage(indexConstraint.FreePage);
						// Both NO_KEYWORD and unknown values map to EMPTY, as in the close, defer
						// and copy switches below.
						switch (indexConstraint.GBPCache) {
							case GBPCacheType.NO_KEYWORD:
								dmIndex.setGBPCache(GBPCacheType_Fields.EMPTY);
								break;
							case GBPCacheType.CHANGED:
								dmIndex.setGBPCache(GBPCacheType_Fields.CHANGED);
								break;
							case GBPCacheType.ALL:
								dmIndex.setGBPCache(GBPCacheType_Fields.ALL);
								break;
							case GBPCacheType.SYSTEM:
								dmIndex.setGBPCache(GBPCacheType_Fields.SYSTEM);
								break;
							case GBPCacheType.NONE:
								dmIndex.setGBPCache(GBPCacheType_Fields.NONE);
								break;
							default:
								dmIndex.setGBPCache(GBPCacheType_Fields.EMPTY);
								break;
						}
						dmIndex.setBufferPool(indexConstraint.BufferPool);
						switch (indexConstraint.Close) {
							case YesNoType.NO_KEYWORD:
								dmIndex.setClose(YesNoType_Fields.EMPTY);
								break;
							case YesNoType.YES:
								dmIndex.setClose(YesNoType_Fields.YES);
								break;
							case YesNoType.NO:
								dmIndex.setClose(YesNoType_Fields.NO);
								break;
							default:
								dmIndex.setClose(YesNoType_Fields.EMPTY);
								break;
						}
						switch (indexConstraint.Defer) {
							case YesNoType.NO_KEYWORD:
								dmIndex.setDefer(YesNoType_Fields.EMPTY);
								break;
							case YesNoType.YES:
								dmIndex.setDefer(YesNoType_Fields.YES);
								break;
							case YesNoType.NO:
								dmIndex.setDefer(YesNoType_Fields.NO);
								break;
							default:
								dmIndex.setDefer(YesNoType_Fields.EMPTY);
								break;
						}
						switch (indexConstraint.Copy) {
							case YesNoType.NO_KEYWORD:
								dmIndex.setCopy(YesNoType_Fields.EMPTY);
								break;
							case YesNoType.YES:
								dmIndex.setCopy(YesNoType_Fields.YES);
								break;
							case YesNoType.NO:
								dmIndex.setCopy(YesNoType_Fields.NO);
								break;
							default:
								dmIndex.setCopy(YesNoType_Fields.EMPTY);
								break;
						}
						dmIndex.setPieceSize(indexConstraint.PieceSizeNum);
						// An unknown piece size unit falls back to K, not to an empty value.
						switch (indexConstraint.PieceSizeType) {
							case PieceSizeType.K:
								dmIndex.setPieceSizeType(PieceSizeType_Fields.K);
								break;
							case PieceSizeType.M:
								dmIndex.setPieceSizeType(PieceSizeType_Fields.M);
								break;
							case PieceSizeType.G:
								dmIndex.setPieceSizeType(PieceSizeType_Fields.G);
								break;
							default:
								dmIndex.setPieceSizeType(PieceSizeType_Fields.K);
								break;
						}
						dmIndex.setClusterBlock(indexConstraint.ClusterBlock);
					}
					break;
			}
			// Cleared and refilled from the index key so removed or recreated columns do not
			// linger.
			dmIndex.clearKeyList();
			indexConstraint.enumerateKey(new AnonymousClassIColumnConsumer4(indexConstraint, dmIndex, this));
		}
		private class AnonymousClassIColumnConsumer4 : IColumnConsumer {
			public AnonymousClassIColumnConsumer4(IIndexConstraint indexConstraint, IDMIndex dmIndex, DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(indexConstraint, dmIndex, enclosingInstance);
			}
			private void  InitBlock(IIndexConstraint indexConstraint, IDMIndex dmIndex, DataModelTransitoryPersistentMediator enclosingInstance) {
				this.indexConstraint = indexConstraint;
				this.dmIndex = dmIndex;
				this.enclosingInstance = enclosingInstance;
			}
			private IIndexConstraint indexConstraint;
			private IDMIndex dmIndex;
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			public virtual void  consumeColumn(IColumn column) {
				int ordinalPosition = indexConstraint.getColumnOrdinalPositionFromKey(column);
				// Index keys, like constraint keys, use the column identity's Identifier with its
				// key position.
				dmIndex.addKey(column.getUniqueIdentity().Identifier, ordinalPosition);
			}
		}

		/// <summary>
		/// Value constraints are handled as check constraints; deferral settings and the check
		/// predicate from InvariantCondition are copied.
		/// </summary>
		private void  transferState(IValueConstraint valueConstraint, IDMConstraint dmConstraint) {
			ICheckConstraint checkConstraint = (ICheckConstraint) valueConstraint;
			transferCommonConstraintState(checkConstraint, dmConstraint);
			dmConstraint.setCheckPredicate(checkConstraint.InvariantCondition);
		}
        
		/// <summary>
		/// Adds deferral settings to common state; an initial check time is written only for
		/// deferrable constraints, so a non-deferrable one keeps whatever check time it had.
		/// </summary>
		private void  transferCommonConstraintState(IConstraint constraint, IDMConstraint dmConstraint) {
			transferCommonState(constraint, dmConstraint);
			if (constraint.Deferrable) {
				dmConstraint.setDeferalMode(DeferalMode_Fields.Deferable);
				if (constraint.InitiallyDeferred)
					dmConstraint.setInitialCheckTime(InitialCheckTime_Fields.InitiallyDefered);
				else
					dmConstraint.setInitialCheckTime(InitialCheckTime_Fields.InitiallyImmediate);
			} else
				dmConstraint.setDeferalMode(DeferalMode_Fields.NotDeferable);
		}
        
		/// <summary>
		/// Supplies the identity written into implicit relationship roles, produced by the
		/// factory's parameterless createUniqueIdentity.
		/// </summary>
		private IUniqueIdentity createVoidUniqueIdentity() {
			return UniqueIdentityFactory.createUniqueIdentity();
		}
        
		/// <summary>
		/// Copies name, both roles, multiplicities, identifying flag, referential integrity rules
		/// and names, and traceability.
		/// </summary>
		private void  transferState(IRelationship relationship, IDMRelationship dmRelationship) {
			transferCommonState(relationship, dmRelationship);
			dmRelationship.Name = relationship.getName();
			// Explicit relationships take role name and constraint identity from their unique
			// constraint; implicit ones get a factory identity; in neither case the parent role is
			// left unchanged.
			if (relationship.isExplicitRelationship())
			{
				dmRelationship.ParentRole.Name = relationship.getUniqueConstraintRoleName();
				dmRelationship.ParentRole.setConstraintUniqueIdentity(relationship.getUniqueConstraint().getUniqueIdentity());
			} else if (relationship.ImplicitRelationship)
				dmRelationship.ParentRole.setConstraintUniqueIdentity(createVoidUniqueIdentity());
			// The parent role always has upper bound 1; the flag records whether zero is allowed.
			if (relationship.UniqueConstraintRoleMultiplicityZeroToOne)
				dmRelationship.ParentRole.setMultiplicity(true, 1);
			else
				dmRelationship.ParentRole.setMultiplicity(false, 1);

			if (relationship.isExplicitRelationship())
			{
				dmRelationship.ChildRole.Name = relationship.getReferenceConstraintRoleName();
				dmRelationship.ChildRole.setConstraintUniqueIdentity(relationship.getReferenceConstraint().getUniqueIdentity());
			} else if (relationship.ImplicitRelationship)
				dmRelationship.ChildRole.setConstraintUniqueIdentity(createVoidUniqueIdentity());
			// Example: lower bound 0 and upper bound 5 give (true, 5); lower bound 1 with no upper
			// bound gives (false, 0), 0 standing for no bound.
			bool zeroToX = relationship.getReferenceConstraintRoleMultiplicityLowerBound() == 0;
			if (relationship.isReferenceConstraintRoleMultiplicityUpperBound())
				dmRelationship.ChildRole.setMultiplicity(zeroToX, relationship.getReferenceConstraintRoleMultiplicityUpperBound());
			else
				dmRelationship.ChildRole.setMultiplicity(zeroToX, 0);
			dmRelationship.Identifying = relationship.IdentifyingRelationship;
			// Enforcement methods other than the two listed leave the persistent RI method
			// unchanged.
			switch (relationship.ReferentialIntegrityEnforcementMethod) {
				case ReferentialIntegrityEnforcementMethod.DECLARATIVE:
					dmRelationship.setRIMethod(RIMethod_Fields.DRI);
					break;
				case ReferentialIntegrityEnforcementMethod.TRIGGER:
					dmRelationship.setRIMethod(RIMethod_Fields.trigger);
					break;
			}
			// Rule kinds not listed leave the parent update rule unchanged; the delete rule switch
			// below works the same way.
			switch (relationship.ReferentialIntegrityUpdateRuleType) {
				case ReferentialIntegrityRuleType.CASCADES:
					dmRelationship.setParentUpdateRule(TriggerRule_Fields.cascade);
					break;
				case ReferentialIntegrityRuleType.NO_ACTION:
					dmRelationship.setParentUpdateRule(TriggerRule_Fields.noAction);
					break;
				case ReferentialIntegrityRuleType.RESTRICTED:
					dmRelationship.setParentUpdateRule(TriggerRule_Fields.restrict);
					break;
				case ReferentialIntegrityRuleType.SET_DEFAULT:
					dmRelationship.setParentUpdateRule(TriggerRule_Fields.setDefault);
					break;
				case ReferentialIntegrityRuleType.SET_NULL:
					dmRelationship.setParentUpdateRule(TriggerRule_Fields.setNull);
					break;
			}
			switch (relationship.ReferentialIntegrityDeleteRuleType) {
				case ReferentialIntegrityRuleType.CASCADES:
					dmRelationship.setParentDeleteRule(TriggerRule_Fields.cascade);
					break;
				case ReferentialIntegrityRuleType.NO_ACTION:
					dmRelationship.setParentDeleteRule(TriggerRule_Fields.noAction);
					break;
				case ReferentialIntegrityRuleType.RESTRICTED:
					dmRelationship.setParentDeleteRule(TriggerRule_Fields.restrict);
					break;
				case ReferentialIntegrityRuleType.SET_DEFAULT:
					dmRelationship.setParentDeleteRule(TriggerRule_Fields.setDefault);
					break;
				case ReferentialIntegrityRuleType.SET_NULL:
					dmRelationship.setParentDeleteRule(TriggerRule_Fields.setNull);
					break;
			}
			// These flags and rule names are copied unconditionally after the rule switches.
			dmRelationship.setChildMultiplicity(relationship.hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement());
			dmRelationship.setParentUpdateRuleName(relationship.ReferentialIntegrityUpdateRuleName);
			dmRelationship.setParentDeleteRuleName(relationship.ReferentialIntegrityDeleteRuleName);
			dmRelationship.setChildInsertRestrict(relationship.hasReferentialIntegrityInsertRestriction());
			dmRelationship.setChildInsertRestrictName(relationship.ReferentialIntegrityInsertRestrictionName);
			dmRelationship.setChildMultiplicityName(relationship.ReferentialIntegrityMultiplicityName);
			// Relationship traceability accepts only the four source kinds listed; others leave
			// the source type unchanged.
			if (relationship.TraceabilityLink.Defined) {
				dmRelationship.setSourceId(relationship.TraceabilityLink.SourceUniqueIdentity);
				switch (relationship.TraceabilityLink.SourceType) {
					case SourceType.ASSOCIATION:
						dmRelationship.setSourceType(persistent.interfaces.data.SourceType_Fields.association);
						break;
					case SourceType.COMPOSITE_AGGREGATE:
						dmRelationship.setSourceType(persistent.interfaces.data.SourceType_Fields.compositeAggregate);
						break;
					case SourceType.GENERALIZATION:
						dmRelationship.setSourceType(persistent.interfaces.data.SourceType_Fields.generalization);
						break;
					case SourceType.SOURCE_ROLE:
						dmRelationship.setSourceType(persistent.interfaces.data.SourceType_Fields.sourceRole);
						break;
				}
			}
		}
        
		/// <summary>
		/// Copies package and wrap flags; the database link is written only when the owning
		/// schema's database is not void.
		/// </summary>
		private void  transferState(IStoredProcedurePackage storedProcedurePackage, IDMStoredProcedurePackage dmStoredProcedurePackage) {
			transferCommonState(storedProcedurePackage, dmStoredProcedurePackage);
			dmStoredProcedurePackage.setAsPackage(storedProcedurePackage.Package);
			dmStoredProcedurePackage.setIsPackageWrapped(storedProcedurePackage.IsPackageWrapped);
			dmStoredProcedurePackage.setIsPackageBodyWrapped(storedProcedurePackage.IsPackageBodyWrapped);
			if (storedProcedurePackage.OwingSchema.OwningDatabase.NotVoid)
				dmStoredProcedurePackage.Database = getOwningDatabase(storedProcedurePackage);
		}
		private void  transferState(IStoredProcedure storedProcedure, IDMStoredProcedure dmStoredProcedure) {
			transferCommonState(storedProcedure, dmStoredProcedure);
			dmStoredProcedure.setLanguage(storedProcedure.Language);
			dmStoredProcedure.setProcType(storedProcedure.ProcType);
			dmStoredProcedure.setDeterministic(storedProcedure.Deterministic);
			dmStoredProcedure.setParameterStyle(storedProcedure.ParameterStyle);
			dmStoredProcedure.setReturnedNull(storedProcedure.ReturnedNull);
			dmStoredProcedure.StoredProcedureBody = storedProcedure.ActionBody;
			dmStoredProcedure.setExternalName(storedProcedure.ExternalName);
			dmStoredProcedure.setIsWrapped(storedProcedure.IsWrapped);
			// A procedure whose ProcType equals the function type name gets the scalar return type
			// name; any other kind uses its DataType as return type.
			if (storedProcedure.ProcType.Equals(storedProcedure.queryProcedureTypeName(ProcedureType.FUNCTION)))
				dmStoredProcedure.ReturnType = storedProcedure.queryReturnTypeName(ReturnType.SCALAR);
			else
				dmStoredProcedure.ReturnType = storedProcedure.DataType;
			dmStoredProcedure.setForBitData(storedProcedure.ForBitData);
			// Precision overwrites length here too when both are configurable.
			if (storedProcedure.queryIsLengthConfigurable())
				dmStoredProcedure.setLength(storedProcedure.DataTypeSize);
			if (storedProcedure.queryIsPrecisionConfigurable())
				dmStoredProcedure.setLength(storedProcedure.DataTypePrecision);
			if (storedProcedure.queryIsScaleConfigurable()) {
				dmStoredProcedure.setScale(storedProcedure.DataTypeScale);
			}
			if (storedProcedure.hasDefaultValue()) {
				dmStoredProcedure.setDefaultValue(storedProcedure.DefaultValue);
				switch (storedProcedure.DefaultValueType) {
					case Constraint_Fields.EUIUinitialized:
						dmStoredProcedure.setDefaultValueType("Constant Value");
						break;
					case Constraint_Fields.User:
						dmStoredProcedure.setDefaultValueType("Expression");
						break;
					case Constraint_Fields.Null:
						dmStoredProcedure.setDefaultValueType("Set to NULL");
						break;
					case Constraint_Fields.Date:
						dmStoredProcedure.setDefaultValueType("Current Date");
						break;
					case Constraint_Fields.Time:
						dmStoredProcedure.setDefaultValueType("Current Time");
						break;
					case Constraint_Fields.User2:
						dmStoredProcedure.setDefaultValueType("Current User");
						break;
					case Constraint_Fields.Id:
						dmStoredProcedure.setDefaultValueType("Current Id");
						break;
					case Constraint_Fields.timestamp:
						dmStoredProcedure.setDefaultValueType("Current Timestamp");
						break;
				}
			} else
				dmStoredProcedure.setDefaultValueType("No Default Value");
		}
		private void  transferState(IStoredProcedureParameter storedProcedureParameter, IDMParameter dmParameter) {
			transferCommonState(storedProcedureParameter, dmParameter);
			// Direction maps to two flags, INOUT setting both; directions not listed leave both
			// flags unchanged.
			switch (storedProcedureParameter.ParameterDirectionType) {
				case ParameterDirectionType.IN:
					dmParameter.setInParameter(true);
					dmParameter.setOutParameter(false);
					break;
				case ParameterDirectionType.OUT:
					dmParameter.setInParameter(false);
					dmParameter.setOutParameter(true);
					break;
				case ParameterDirectionType.INOUT:
					dmParameter.setInParameter(true);
					dmParameter.setOutParameter(true);
					break;
			}
			dmParameter.setOrdinal(storedProcedureParameter.OrdinalPosition);
			dmParameter.Type = storedProcedureParameter.DataType;
			dmParameter.setForBitData(storedProcedureParameter.ForBitData);
			if (storedProcedureParameter.queryIsLengthConfigurable())
				dmParameter.setLength(storedProcedureParameter.DataTypeSize);
			if (storedProcedureParameter.queryIsPrecisionConfigurable())
				dmParameter.setLength(storedProcedureParameter.DataTypePrecision);
			if (storedProcedureParameter.queryIsScaleConfigurable()) {
				dmParameter.setScale(storedProcedureParameter.DataTypeScale);
			}
			// With a default, InitValue is copied and labelled like column defaults; without one
			// the label becomes No Default Value.
			if (storedProcedureParameter.hasDefaultValue()) {
				dmParameter.InitValue = storedProcedureParameter.InitValue;
				switch (storedProcedureParameter.DefaultValueType) {
					case Constraint_Fields.EUIUinitialized:
						dmParameter.setDefaultValueType("Constant Value");
						break;
					case Constraint_Fields.User:
						dmParameter.setDefaultValueType("Expression");
						break;
					case Constraint_Fields.Null:
						dmParameter.setDefaultValueType("Set to NULL");
						break;
					case Constraint_Fields.Date:
						dmParameter.setDefaultValueType("Current Date");
						break;
					case Constraint_Fields.Time:
						dmParameter.setDefaultValueType("Current Time");
						break;
					case Constraint_Fields.User2:
						dmParameter.setDefaultValueType("Current User");
						break;
					case Constraint_Fields.Id:
						dmParameter.setDefaultValueType("Current Id");
						break;
					case Constraint_Fields.timestamp:
						dmParameter.setDefaultValueType("Current Timestamp");
						break;
				}
			} else
				dmParameter.setDefaultValueType("No Default Value");
		}
        
		/// <summary>
		/// Copies database link, SQL text, flags, WHERE clause, distinct, check option and
		/// traceability.
		/// </summary>
		private void  transferState(IView view, IDMView dmView) {
			transferCommonState(view, dmView);
			if (view.getOwningSchema().OwningDatabase.NotVoid)
				dmView.Database = getOwningDatabase(view);
			dmView.setSelectClause(view.SQLStatement);
			dmView.setSnapShot(view.SnapShot);
			dmView.setUpdateable(view.Updateable);
			dmView.setWhereClause(view.WhereClause);
			dmView.setDistinct(view.Distinct);
			// Check options not listed leave the persistent value unchanged.
			switch (view.CheckOption) {
				case CheckOption.NO:
					dmView.setCheckOption(CheckOptionType_Fields.NoCheckOption);
					break;
				case CheckOption.LOCAL:
					dmView.setCheckOption(CheckOptionType_Fields.Local);
					break;
				case CheckOption.CASCADED:
					dmView.setCheckOption(CheckOptionType_Fields.Cascade);
					break;
			}
			// View source types are limited to the three listed; others leave the persistent
			// source type as it was.
			if (view.TraceabilityLink.Defined) {
				dmView.setSourceId(view.TraceabilityLink.SourceUniqueIdentity);
				switch (view.TraceabilityLink.SourceType) {
					case SourceType.OMCLASS:
						dmView.setSourceType(persistent.interfaces.data.SourceType_Fields.omClass);
						break;
					case SourceType.ASSOCIATION_CLASS:
						dmView.setSourceType(persistent.interfaces.data.SourceType_Fields.associationClass);
						break;
					case SourceType.QUALIFIED_CLASS:
						dmView.setSourceType(persistent.interfaces.data.SourceType_Fields.qualifiedClass);
						break;
				}
			}
		}
        
		private void  transferState(IViewDependency viewDependency, IDMViewDependency dmViewDependency) {
			transferCommonState(viewDependency, dmViewDependency);
			// Written again after transferCommonState, which sets the name inside its COMException
			// catch.
			dmViewDependency.Name = viewDependency.getName();
		}
        
		/// <summary>
		/// Database, default flag and buffer pool are always copied; the two database types tested
		/// below get the storage options, every other type gets extent and prefetch sizes instead.
		/// </summary>
		private void  transferState(ITableSpace tableSpace, IDMTableSpace dmTableSpace) {
			transferCommonState(tableSpace, dmTableSpace);
			dmTableSpace.Database = getOwningDatabase(tableSpace);
			dmTableSpace.setDefault(tableSpace.Default);
			dmTableSpace.setBufferPool(tableSpace.BufferPool);
			if (tableSpace.OwningDatabase.DatabaseType == DatabaseType.IBMDB2_MVS_V5 || tableSpace.OwningDatabase.DatabaseType == DatabaseType.IBMDB2_MVS_V6) {
				dmTableSpace.FreePage = tableSpace.FreePage;
				dmTableSpace.PctFree = tableSpace.PctFree;
				if (tableSpace.hasUsingBlock())
					dmTableSpace.UsingBlock = tableSpace.UsingBlock.Expression;
				// Each option switch in this branch ends in an Empty default, so every option is
				// overwritten on each transfer.
				switch (tableSpace.Define) {
					case TableSpaceOptionType.YES:
						dmTableSpace.setDefine(Define_Fields.Yes);
						break;
					case TableSpaceOptionType.NO:
						dmTableSpace.setDefine(Define_Fields.No);
						break;
					default:
						dmTableSpace.setDefine(Define_Fields.Empty);
						break;
				}
				switch (tableSpace.Log) {
					case TableSpaceOptionType.YES:
						dmTableSpace.setLog(Log_Fields.Yes);
						break;
					case TableSpaceOptionType.NO:
						dmTableSpace.setLog(Log_Fields.No);
						break;
					default:
						dmTableSpace.setLog(Log_Fields.Empty);
						break;
				}
				switch (tableSpace.GbpCache) {
					case TableSpaceGbpCache.CHANGED:
						dmTableSpace.setGbpCache(GbpCache_Fields.Changed);
						break;
					case TableSpaceGbpCache.NONE:
						dmTableSpace.setGbpCache(GbpCache_Fields.None);
						break;
					case TableSpaceGbpCache.SYSTEM:
						dmTableSpace.setGbpCache(GbpCache_Fields.System_Renamed);
						break;
					default:
						dmTableSpace.setGbpCache(GbpCache_Fields.Empty);
						break;
				}
				switch (tableSpace.TrackMod) {
					case TableSpaceOptionType.YES:
						dmTableSpace.setTrackMod(TrackMod_Fields.Yes);
						break;
					case TableSpaceOptionType.NO:
						dmTableSpace.setTrackMod(TrackMod_Fields.No);
						break;
					default:
						dmTableSpace.setTrackMod(TrackMod_Fields.Empty);
						break;
				}
				switch (tableSpace.LockSize) {
					case LockSizeType.ANY:
						dmTableSpace.setLockSize(LockSize_Fields.Any);
						break;
					case LockSizeType.LOB:
						dmTableSpace.setLockSize(LockSize_Fields.LOB);
						break;
					case LockSizeType.PAGE:
						dmTableSpace.setLockSize(LockSize_Fields.Page);
						break;
					case LockSizeType.ROW:
						dmTableSpace.setLockSize(LockSize_Fields.Row);
						break;
					case LockSizeType.TABLE:
						dmTableSpace.setLockSize(LockSize_Fields.Table);
						break;
					case LockSizeType.TABLESPACE:
						dmTableSpace.setLockSize(LockSize_Fields.Tablespace);
						break;
					default:
						dmTableSpace.setLockSize(LockSize_Fields.Empty);
						break;
				}
				switch (tableSpace.Close) {
					case TableSpaceOptionType.YES:
						dmTableSpace.setClose(Close_Fields.Yes);
						break;
					case TableSpaceOptionType.NO:
						dmTableSpace.setClose(Close_Fields.No);
						break;
					default:
						dmTableSpace.setClose(Close_Fields.Empty);
						break;
				}
				switch (tableSpace.Compress) {
					case TableSpaceOptionType.YES:
						dmTableSpace.setCompress(Compress_Fields.Yes);
						break;
					case TableSpaceOptionType.NO:
						dmTableSpace.setCompress(Compress_Fields.No);
						break;
					default:
						dmTableSpace.setCompress(Compress_Fields.Empty);
						break;
				}
				switch (tableSpace.Encoding) {
					case TableSpaceEncoding.ASCII:
						dmTableSpace.setEncoding(Encoding_Fields.Ascii);
						break;
					case TableSpaceEncoding.EBCDIC:
						dmTableSpace.setEncoding(Encoding_Fields.Ebcdic);
						break;
					case TableSpaceEncoding.UNICODE:
						dmTableSpace.setEncoding(Encoding_Fields.Unicode);
						break;
					default:
						dmTableSpace.setEncoding(Encoding_Fields.Empty);
						break;
				}
				switch (tableSpace.LockPart) {
					case TableSpaceOptionType.YES:
						dmTableSpace.setLockPart(LockPart_Fields.Yes);
						break;
					case TableSpaceOptionType.NO:
						dmTableSpace.setLockPart(LockPart_Fields.No);
						break;
					default:
						dmTableSpace.setLockPart(LockPart_Fields.Empty);
						break;
				}
				dmTableSpace.MemberCluster = tableSpace.MemberCluster;
				dmTableSpace.DSSize = tableSpace.DSSize;
				dmTableSpace.NumParts = tableSpace.NumParts;
				dmTableSpace.PartitionList = tableSpace.PartitionList;
				dmTableSpace.PartsMemberCluster = tableSpace.PartsMemberCluster;
				dmTableSpace.setLockMax(tableSpace.getLockMax());
				dmTableSpace.SegSize = tableSpace.SegSize;
				dmTableSpace.MaxRows = tableSpace.MaxRows;
			} else {
				dmTableSpace.setExtentSize(tableSpace.ExtentSize);
				dmTableSpace.setPrefetchSize(tableSpace.PrefetchSize);
			}
			// Page size, tablespace type and managed-by are copied for every database type after
			// the branch.
			dmTableSpace.setPageSize(tableSpace.PageSize);
			switch (tableSpace.TableSpaceType) {
				case TableSpaceType.REGULAR:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.Regular);
					break;
				case TableSpaceType.LOB:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.LOB);
					break;
				case TableSpaceType.SYSTEM_TEMPORARY:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.SystemTemporary);
					break;
				case TableSpaceType.USER_TEMPORARY:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.UserTemporary);
					break;
				case TableSpaceType.PERMANENT:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.Permanent);
					break;
				case TableSpaceType.TEMPORARY:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.Temporary);
					break;
				case TableSpaceType.LONG:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.Long);
					break;
				case TableSpaceType.LARGE:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.Large);
					break;
				default:
					dmTableSpace.setTableSpaceType(TableSpaceType_Fields.Empty);
					break;
			}
			// Only DATABASE and SYSTEM map; other values leave the persistent managed-by setting
			// unchanged.
			switch (tableSpace.ManagedBy) {
				case ManagedByType.DATABASE:
					dmTableSpace.setManagedBy(ManagedBy_Fields.Database);
					break;
				case ManagedByType.SYSTEM:
					dmTableSpace.setManagedBy(ManagedBy_Fields.System_Renamed);
					break;
			}
			// Containers are cleared and re-added from the transitory tablespace, so the
			// persistent list always matches it in enumeration order.
			dmTableSpace.clearContainerList();
			tableSpace.enumerateContainers(new AnonymousClassIContainerConsumer(dmTableSpace, this));
		}
		private class AnonymousClassIContainerConsumer : IContainerConsumer {
			public AnonymousClassIContainerConsumer(IDMTableSpace dmTableSpace, DataModelTransitoryPersistentMediator enclosingInstance) {
				InitBlock(dmTableSpace, enclosingInstance);
			}
			private void  InitBlock(IDMTableSpace dmTableSpace, DataModelTransitoryPersistentMediator enclosingInstance) {
				this.dmTableSpace = dmTableSpace;
				this.enclosingInstance = enclosingInstance;
			}
			private IDMTableSpace dmTableSpace;
			private DataModelTransitoryPersistentMediator enclosingInstance;
			public DataModelTransitoryPersistentMediator Enclosing_Instance {
				get {
					return enclosingInstance;
				}
			}
			public virtual void  consumeContainer(IContainer container) {
				// Each container is stored as its expression only.
				dmTableSpace.addContainer(container.Expression);
			}
		}
		private void  transferState(ITableSpaceDependency tableSpaceDependency, IDMTableSpaceDependency dmTableSpaceDependency) {
			transferCommonState(tableSpaceDependency, dmTableSpaceDependency);
			// Base tags are reset after the common state is copied, the reverse of the modify
			// methods, which reset before copying.
			dmTableSpaceDependency.setBaseTagValues();
		}

		/// <summary>
		/// The guardian-first visitor runs first in execute, before the dependent-first visitor
		/// built below.
		/// </summary>
		private IDataModelGuardianFirstVisitor createDataModelTransitoryPersistentGuardianFirstMediationVisitor() {
			return new DataModelTransitoryPersistentGuardianFirstMediationVisitor(ManipulatePersistentDataModelInterface);
		}

		private IDataModelDependentFirstVisitor createDataModelTransitoryPersistentDependentFirstMediationVisitor() {
			return new DataModelTransitoryPersistentDependentFirstMediationVisitor(ManipulatePersistentDataModelInterface);
		}
        
		/// <summary>
		/// Finds the transitory database of an element by climbing its ownership chain; the first
		/// matching type test wins, and any exception on the way, or a constraint without an owning
		/// table, yields null.
		/// </summary>
		private IDatabase getDatabase(IAbstractDataModelElement abstractDataModelElement) {
			try {
				if (abstractDataModelElement is ISchema) {
					ISchema SchemaValue = (ISchema) abstractDataModelElement;
					return SchemaValue.OwningDatabase;
				}
				if (abstractDataModelElement is IEntity) {
					IEntity entity = (IEntity) abstractDataModelElement;
					return entity.getOwningSchema().OwningDatabase;
				}
				if (abstractDataModelElement is IColumn) {
					IColumn column = (IColumn) abstractDataModelElement;
					return column.getOwningEntity().getOwningSchema().OwningDatabase;
				}
				if (abstractDataModelElement is ITrigger) {
					ITrigger trigger = (ITrigger) abstractDataModelElement;
					return trigger.getOwningEntity().getOwningSchema().OwningDatabase;
				}
				if (abstractDataModelElement is IStoredProcedurePackage) {
					IStoredProcedurePackage storedProcedurePackage = (IStoredProcedurePackage) abstractDataModelElement;
					return storedProcedurePackage.OwingSchema.OwningDatabase;
				}
				if (abstractDataModelElement is IStoredProcedure) {
					IStoredProcedure storedProcedure = (IStoredProcedure) abstractDataModelElement;
					return storedProcedure.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase;
				}
				if (abstractDataModelElement is IConstraint) {
					IConstraint constraint = (IConstraint) abstractDataModelElement;
					ITable table = constraint.OwningTable;
					if (table != null)
						return table.getOwningSchema().OwningDatabase;
				}
			} catch (Exception) {
			}
			return null;
		}
        
		/// <summary>
		/// Rejects empty names and names longer than the limit for the given database; with a limit
		/// of 30, a 31-character name fails and a 30-character one passes.
		/// </summary>
		private bool isValidNameLength(string name, IDatabase database) {
			if (name.Length == 0)
				return false;
			else if (name.Length > 0 && name.Length > getDefinedDBMaxLength(database))
				return false;
			else
				return true;
		}
        
		/// <summary>
		/// Starts from the engine's default limit, used when database is null or its type is not
		/// listed in the switch; each listed database family maps to its own engine limit.
		/// </summary>
		private int getDefinedDBMaxLength(IDatabase database) {
			int maxLength = ShortNameEngine.getDatabaseMaxLength(Databases_Fields.DEFAULT);
			if (database == null)
				return maxLength;
			switch (database.DatabaseType) {
				case DatabaseType.ORACLE73:
				case DatabaseType.ORACLE80:
					return ShortNameEngine.getDatabaseMaxLength(Databases_Fields.ORACEL);
				case DatabaseType.MSSql_Server_80:
				case DatabaseType.MSSql_Server_70:
				case DatabaseType.MSSql_Server_65:
					return ShortNameEngine.getDatabaseMaxLength(Databases_Fields.SQLSERVER);
				case DatabaseType.IBMDB2_UDB_V5:
				case DatabaseType.IBMDB2_UDB_V61:
				case DatabaseType.IBMDB2_UDB_V70:
				case DatabaseType.IBMDB2_MVS_V5:
				case DatabaseType.IBMDB2_MVS_V6:
					return ShortNameEngine.getDatabaseMaxLength(Databases_Fields.DB2);
				case DatabaseType.SYBASE120:
					return ShortNameEngine.getDatabaseMaxLength(Databases_Fields.ADAPTIVE);
				case DatabaseType.ANSI:
					return ShortNameEngine.getDatabaseMaxLength(Databases_Fields.ANSI);
				default:
					return maxLength;
			}
		}
	}
}
