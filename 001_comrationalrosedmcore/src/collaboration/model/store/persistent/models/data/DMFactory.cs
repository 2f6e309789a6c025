/*
 * Presents a data-modelling view of a UML model by wrapping the underlying UML items in DM objects
 * (tables, views, domains, columns, constraints, databases, tablespaces and so on), all built
 * around the shared theIUMLFactory inherited from UMLFactory. Raw platform objects are classified
 * by their UML element kind, compared case-insensitively against ElementNames_Fields, plus
 * tool-specific tag values. convertFrom is the central dispatcher that turns an IUMLItem into the
 * matching DM wrapper. Identifier counters and name prefixes live as model-level tag values.
 * Focal-object, removed-object, browser-selection and action calls are forwarded to the UML
 * factory. When an item's parent class reports Null, several checks fall back to the factory's
 * removed-object owner instead.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data {
	using System;
	using System.Collections;
	using com.rational.rose.dm.core.feature.invocation.construction;
	using com.rational.rose.dm.core.collaboration.model.core.identifier;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
    using com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent;
	using com.rational.rose.dm.util;
	/// <summary>
	/// Every DM wrapper built here receives the same UML factory, so all wrappers read and write
	/// through one model; IUMLFactory and theIUMLFactory name that same object.
	/// </summary>
	public class DMFactory : UMLFactory, IDMFactory {
		/// <summary>
		/// Passed straight through from the UML factory; the DM layer keeps no copy of the focal
		/// entity types.
		/// </summary>
		public virtual sbyte[] FocalEntityTypes
		{
			get
			{
				return theIUMLFactory.getFocalEntityTypes();
			}
			
		}
		/// <summary>
		/// Read live from the UML factory on each access; it is not derived from the locally cached
		/// focalObjects array.
		/// </summary>
		public virtual sbyte FocalObjectCount
		{
			get
			{
				return theIUMLFactory.FocalObjectCount;
			}
			
		}
		
		/// <summary> initializeRootSchema </summary>
		public virtual IDMPackage SchemaRoot
		{
			// This getter can change the model: when no package with the root schema name exists,
			// it creates one and tags it before returning. Repeated reads return the existing
			// package, because the lookup then succeeds and the creation branch is skipped.
			get
			{
				DMPackage dMPackage = new DMPackage(IUMLFactory.getPackage(Constants_Fields.str_RootSchemaName), IUMLFactory);
				if (dMPackage.Null)
				{
					// The newly added package is wrapped immediately, so the tag writes below go
					// through the DM wrapper onto the new UML package.
					DMPackage dMRootSchema = new DMPackage(IUMLFactory.addPackage(Constants_Fields.str_RootSchemaName), IUMLFactory);
					// These tags are what later recognise the package: isDataModelElement checks
					// dmItem, and isRootSchema checks IsRootSchema, each against tv_TRUE.
					dMRootSchema.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
					dMRootSchema.setTagValue(Tags_Fields.IsRootSchema, Constants_Fields.tv_TRUE);
					dMRootSchema.setTagValue(Tags_Fields.dmSchema, Constants_Fields.str_ToolName);
					return dMRootSchema;
				}
				else
				{
					return dMPackage;
				}
			}
			
		}
		
		/// <summary> initializeRootDomainPackage </summary>
		public virtual IDMDomainPackage DomainPackageRoot
		{
			get
			{
				// Works like SchemaRoot, but returns null when addPackage yields no item, so
				// callers must handle a null root domain package.
				DMDomainPackage dMPackage = new DMDomainPackage(IUMLFactory.getPackage(Constants_Fields.str_RootDomainPackageName), IUMLFactory);
				if (dMPackage.Null)
				{
					IUMLItem iumlRootDomainPackage = IUMLFactory.addPackage(Constants_Fields.str_RootDomainPackageName);
					if (iumlRootDomainPackage != null)
					{
						DMDomainPackage dMRootDomainPackage = new DMDomainPackage(iumlRootDomainPackage, IUMLFactory);
						dMRootDomainPackage.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
						// The IsRootDomainPackage tag is what isRootDomainPackage later tests, so
						// it must be written for the package to be recognised as the root.
						dMRootDomainPackage.setTagValue(Tags_Fields.IsRootDomainPackage, Constants_Fields.tv_TRUE);
						dMRootDomainPackage.setTagValue(Tags_Fields.dmDomainPackage, Constants_Fields.str_ToolName);
						return dMRootDomainPackage;
					}
					else
						return null;
				}
				else
				{
					return dMPackage;
				}
			}
			
		}
		public virtual string ModelName
		{
			get
			{
				// The model name is available only when the UML factory is a DublinFactory; any
				// other factory type yields an empty string rather than null.
				if (theIUMLFactory is DublinFactory)
				{
					DublinFactory d = (DublinFactory) theIUMLFactory;
					return d.RoseModel.Name;
				}
                else
                     return ("");
			}
			
		}
		/// <summary>
		/// Private alias for the inherited theIUMLFactory field; methods in this class use both
		/// names interchangeably.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory IUMLFactory
		{
			get
			{
				return theIUMLFactory;
			}
			
		}
		/// <summary>
		/// Null until resetFocalObjectsTo is called. While it is null, getFocalObjects() converts
		/// the factory's focal items on every call; once it is set, that array is returned as is.
		/// </summary>
		private IDMItem[] focalObjects = null;
		
		/// <summary>
		/// Browser selection starts disabled for every new factory, so the selectInBrowser calls in
		/// addDatabase and addTableSpace run under whatever state enableSelectInBrowser or
		/// disableSelectInBrowser last set.
		/// </summary>
		public DMFactory(IPersistentModelStoreSeed persistentModelStoreSeed) : base(persistentModelStoreSeed)
		{
			theIUMLFactory.disableSelectInBrowser();
		}
		
		/// <summary>
		/// Keeps the array locally and also hands it to the UML factory, so both getFocalObjects()
		/// and the factory see the same set. Passing null makes getFocalObjects() rebuild the list
		/// from the factory again.
		/// </summary>
		public virtual void resetFocalObjectsTo(IDMItem[] focalObjects)
		{
			this.focalObjects = focalObjects;
			theIUMLFactory.setFocalObjects(focalObjects);
		}
		
		/// <summary>
		/// This passes the value to the UML factory's setRemovedObject.
		/// </summary>
		public virtual void setRemovedObject(System.Object removedObject)
		{
			theIUMLFactory.setRemovedObject(removedObject);
		}
		public virtual void setRemovedObjectOwner(System.Object removedObjectOwner)
		{
			theIUMLFactory.setRemovedObjectOwner(removedObjectOwner);
		}
		/// <summary>
		/// convertFrom always turns an IUMLAttribute into a DMColumn, so the cast in getColumn
		/// holds here. Base tags are written first, then the column is marked as belonging to
		/// neither a primary key nor a foreign key.
		/// </summary>
		public virtual void clearKeyIcon(System.Object roseItem)
		{
			IUMLAttribute umlAttribute = IUMLFactory.getAttribute(roseItem);
			IDMColumn dmColumn = getColumn(convertFrom(umlAttribute));
			dmColumn.setBaseTagValues();
			dmColumn.setAsNeitherPartOfPrimaryKeyOrForeignKey();
		}
		/// <summary>
		/// The operation is wrapped directly as a trigger, with no check of its current tags, and
		/// receives the base tag values of a trigger.
		/// </summary>
		public virtual void convertElementToTrigger(System.Object roseItem)
		{
			DMTrigger dmTrigger = new DMTrigger(IUMLFactory.getOperation(roseItem), theIUMLFactory);
			dmTrigger.setBaseTagValues();
		}
		/// <summary>
		/// Reports the UML factory's current select-in-browser flag; the constructor sets it to
		/// disabled.
		/// </summary>
		public virtual bool browserEnabled()
		{
			return theIUMLFactory.SelectInBrowserEnabled;
		}
		
		public virtual void enableSelectInBrowser()
		{
			theIUMLFactory.enableSelectInBrowser();
		}
		
		public virtual void disableSelectInBrowser()
		{
			theIUMLFactory.disableSelectInBrowser();
		}
		
		/// <summary>
		/// Builds a counter snapshot from model tag values, one getCounter call per counter kind;
		/// any counter whose tag is empty starts at 0. For example, a TableCounter tag holding "12"
		/// sets TableCounter to 12.
		/// </summary>
		public virtual IIdentifierCounter createIdentifierCounter()
		{
			IIdentifierCounter counter = new IdentifierCounter();
			counter.DatabaseCounter = getCounter(Tags_Fields.DatabaseCounter);
			counter.DomainPackageCounter = getCounter(Tags_Fields.DomainPackageCounter);
			counter.SchemaCounter = getCounter(Tags_Fields.SchemaCounter);
			counter.DomainCounter = getCounter(Tags_Fields.DomainCounter);
			counter.TableCounter = getCounter(Tags_Fields.TableCounter);
			counter.ViewCounter = getCounter(Tags_Fields.ViewCounter);
			counter.JoinCounter = getCounter(Tags_Fields.JoinCounter);
			counter.ColumnCounter = getCounter(Tags_Fields.ColumnCounter);
			counter.TirggerCounter = getCounter(Tags_Fields.TriggerCounter);
			counter.IndexCounter = getCounter(Tags_Fields.IndexCounter);
			counter.ConstraintCounter = getCounter(Tags_Fields.ConstraintCounter);
			counter.PrimaryKeyCounter = getCounter(Tags_Fields.PrimaryKeyCounter);
			counter.ForeignKeyCounter = getCounter(Tags_Fields.ForeignKeyCounter);
			counter.StoredProcedurePackageCounter = getCounter(Tags_Fields.StoredProcedurePackageCounter);
			counter.StoredProcedureCounter = getCounter(Tags_Fields.StoredProcedureCounter);
			counter.StoredProcedureParameterCounter = getCounter(Tags_Fields.StoredProcedureParameterCounter);
			counter.TableSpaceCounter = getCounter(Tags_Fields.TableSpaceCounter);
			counter.ContainerCounter = getCounter(Tags_Fields.ContainerCounter);
			return counter;
		}
		
		/// <summary>
		/// Writes each listed counter back as a decimal string through setCounter, so a later
		/// createIdentifierCounter parses the same numbers again.
		/// </summary>
		public virtual void persistIdentifierCounter(IIdentifierCounter counter)
		{
			setCounter(Tags_Fields.DatabaseCounter, counter.DatabaseCounter);
			setCounter(Tags_Fields.DomainPackageCounter, counter.DomainPackageCounter);
			setCounter(Tags_Fields.SchemaCounter, counter.SchemaCounter);
			setCounter(Tags_Fields.DomainCounter, counter.DomainCounter);
			setCounter(Tags_Fields.TableCounter, counter.TableCounter);
			setCounter(Tags_Fields.ViewCounter, counter.ViewCounter);
			setCounter(Tags_Fields.JoinCounter, counter.JoinCounter);
			setCounter(Tags_Fields.ColumnCounter, counter.ColumnCounter);
			setCounter(Tags_Fields.TriggerCounter, counter.TriggerCounter);
			setCounter(Tags_Fields.IndexCounter, counter.IndexCounter);
			setCounter(Tags_Fields.ConstraintCounter, counter.ConstraintCounter);
			setCounter(Tags_Fields.PrimaryKeyCounter, counter.PrimaryKeyCounter);
			setCounter(Tags_Fields.ForeignKeyCounter, counter.ForeignKeyCounter);
			setCounter(Tags_Fields.StoredProcedurePackageCounter, counter.StoredProcedurePackageCounter);
			setCounter(Tags_Fields.StoredProcedureCounter, counter.StoredProcedureCounter);
			setCounter(Tags_Fields.StoredProcedureParameterCounter, counter.StoredProcedureParameterCounter);
		}
		
		/// <summary>
		/// Both ends of the association must be classes tagged IsTable. The private isTable
		/// overload compares the tag value with tv_TRUE exactly, so letter case matters.
		/// </summary>
		public virtual bool areRelationshipEndItemsDataModelElements(System.Object associationObject)
		{
			IUMLAssociation association = IUMLFactory.getAssociation(associationObject);
			IUMLClass classA = association.RoleA.ParentClass;
			IUMLClass classB = association.RoleB.ParentClass;
			return isTable(classA) && isTable(classB);
		}
		
		/// <summary>
		/// A view dependency qualifies when the supplier is a table or a view and the client is a
		/// view. For example, a view built on another view passes, while a table depending on a
		/// view does not.
		/// </summary>
		public virtual bool areViewDependencyEndItemsDataModelElements(System.Object dependencyObject)
		{
			IUMLDependency association = IUMLFactory.getDependency(dependencyObject);
			IUMLClass classA = association.Supplier;
			IUMLClass classB = association.Client;
			return (isTable(classA) || isView(classA)) && isView(classB);
		}
		
		/// <summary>
		/// Uses an exact, case-sensitive comparison with tv_TRUE, unlike convertFrom, which
		/// upper-cases both sides before comparing.
		/// </summary>
		private bool isStoredProcedurePackage(IUMLUtilityClass umlUtilityClass)
		{
			return umlUtilityClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.IsStoredProcedurePackage).Equals(Constants_Fields.tv_TRUE);
		}
		
		/// <summary>
		/// Wraps whatever utility class the factory finds under the package and name; it does not
		/// check that the class is tagged as a stored procedure package.
		/// </summary>
		public virtual IDMStoredProcedurePackage getStoredProcedurePackage(System.String packageName, System.String storedProcedurePackageName)
		{
			return new DMStoredProcedurePackage(IUMLFactory.getUtilityClass(packageName, storedProcedurePackageName), IUMLFactory);
		}
		
		/// <summary>
		/// Private overloads such as this one take an IUMLClass and read its tag directly; the
		/// public isTable(object) overload also checks the element kind.
		/// </summary>
		private bool isTable(IUMLClass umlClass)
		{
			return umlClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.IsTable).Equals(Constants_Fields.tv_TRUE);
		}
		
		private bool isView(IUMLClass umlClass)
		{
			return umlClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.IsView).Equals(Constants_Fields.tv_TRUE);
		}
		
		/// <summary>
		/// Returns a DMTable wrapper for the named class whether or not that class is tagged as a
		/// table.
		/// </summary>
		public virtual IDMTable getTable(System.String packageName, System.String tableName)
		{
			return new DMTable(IUMLFactory.getClass(packageName, tableName), IUMLFactory);
		}
		
		public virtual IDMView getView(System.String packageName, System.String viewName)
		{
			return new DMView(IUMLFactory.getClass(packageName, viewName), IUMLFactory);
		}
		
		/// <summary>
		/// Wraps the named package as a schema; the result is a DMPackage even if the package is
		/// actually tagged as a domain package.
		/// </summary>
		public virtual IDMPackage getSchema(System.String schemaName)
		{
			return new DMPackage(IUMLFactory.getPackage(schemaName), IUMLFactory);
		}
		
		private bool isDomain(IUMLClass umlClass)
		{
			return umlClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.IsDomain).Equals(Constants_Fields.tv_TRUE);
		}
		
		public virtual IDMDomain getDomain(System.String domainPackageName, System.String domainName)
		{
			return new DMDomain(IUMLFactory.getClass(domainPackageName, domainName), IUMLFactory);
		}
		
		public virtual IDMDomainPackage getDomainPackage(System.String domainPackageName)
		{
			return new DMDomainPackage(IUMLFactory.getPackage(domainPackageName), IUMLFactory);
		}
		
		/// <summary>
		/// The component is added with databaseName passed for both of its name arguments. It then
		/// receives the database stereotype, tool name, dmItem tag and IsDatabase tag, which
		/// isDatabase and getDatabases later use to recognise it. Finally it is selected in the
		/// browser and opened for user editing.
		/// </summary>
		public virtual IDMDatabase addDatabase(System.String databaseName)
		{
			DMDatabase databaseComponent = new DMDatabase(IUMLFactory.addComponent(databaseName, databaseName), IUMLFactory);
			databaseComponent.Stereotype = Constants_Fields.stereotype_Database;
			databaseComponent.DMToolName = Constants_Fields.str_ToolName;
			databaseComponent.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			databaseComponent.setTagValue(Tags_Fields.IsDatabase, Constants_Fields.tv_TRUE);
			theIUMLFactory.selectInBrowser(databaseComponent.IUMLComponent);
			IUMLFactory.userEditOfItem(databaseComponent.IUMLComponent);
			return databaseComponent;
		}
		
		/// <summary>
		/// Returns the UML factory's result for removing the underlying component.
		/// </summary>
		public virtual bool removeDatabase(IDMDatabase database)
		{
			return IUMLFactory.removeComponent(database.IUMLComponent);
		}
		
		/// <summary>
		/// Removes by component name; any result from the factory is discarded.
		/// </summary>
		public virtual void removeDatabase(System.String databaseName)
		{
			IUMLFactory.removeComponent(databaseName);
		}
		
		public virtual bool removeDatabase(IUniqueIdentity identity)
		{
			// The found item is wrapped as a database, as getDatabases does.
			IDMDatabase database = new DMDatabase(theIUMLFactory.findItemWithId(identity.Identifier), IUMLFactory);
			return removeDatabase(database);
		}
		
		/// <summary>
		/// Scans every model component and keeps those whose wrapper reports isDatabase. If the
		/// factory holds a removed object that converts to a database, that object is appended as
		/// well.
		/// </summary>
		public virtual IDMDatabase[] getDatabases()
		{
			ArrayList databaseList = new ArrayList(10);
			IDMDatabase database;
			foreach (IUMLComponent iumlComponent in IUMLFactory.Components)
			{
				database = new DMDatabase(iumlComponent, IUMLFactory);
				if (database.isDatabase())
					databaseList.Add(database);
			}
			if (hasRemovedObject() && getRemovedObject() is IDMDatabase)
				databaseList.Add(getRemovedObject());
			// The ArrayList capacity of 10 is only a starting size. The returned array holds
			// exactly the number of matches, and is empty when there are none.
			IDMDatabase[] databases = new IDMDatabase[databaseList.Count];
			databaseList.CopyTo(databases);
			return databases;
		}
		
		/// <summary>
		/// Unlike addDatabase, the component is added with a single name argument, receives only
		/// the base tags of a tablespace, and is selected without opening a user edit.
		/// </summary>
		public virtual IDMTableSpace addTableSpace(System.String tableSpaceName)
		{
			DMTableSpace tableSpace = new DMTableSpace(IUMLFactory.addComponent(tableSpaceName), IUMLFactory);
			tableSpace.setBaseTagValues();
			theIUMLFactory.selectInBrowser(tableSpace.IUMLComponent);
			return tableSpace;
		}
		
		public virtual bool removeTableSpace(IDMTableSpace dmTableSpace)
		{
			return IUMLFactory.removeComponent(dmTableSpace.IUMLComponent);
		}
		
		public virtual void removeTableSpace(System.String tableSpaceName)
		{
			IUMLFactory.removeComponent(tableSpaceName);
		}
		
		public virtual bool removeTableSpace(IUniqueIdentity identity)
		{
			// The found item is wrapped as a tablespace, as getTableSpaces does.
			IDMTableSpace tableSpace = new DMTableSpace(theIUMLFactory.findItemWithId(identity.Identifier), IUMLFactory);
			return removeTableSpace(tableSpace);
		}
		
		/// <summary>
		/// Mirrors getDatabases: components whose wrapper reports TableSpace are kept, and the
		/// removed object is appended when it converts to an IDMTableSpace.
		/// </summary>
		public virtual IDMTableSpace[] getTableSpaces()
		{
			ArrayList tableSpaceList = new ArrayList(10);
			IDMTableSpace tableSpace;
			foreach (IUMLComponent iumlComponent in IUMLFactory.Components)
			{
				tableSpace = new DMTableSpace(iumlComponent, IUMLFactory);
				if (tableSpace.TableSpace)
					tableSpaceList.Add(tableSpace);
			}
			if (hasRemovedObject() && getRemovedObject() is IDMTableSpace)
				tableSpaceList.Add(getRemovedObject());
			IDMTableSpace[] tableSpaces = new IDMTableSpace[tableSpaceList.Count];
			tableSpaceList.CopyTo(tableSpaces);
			return tableSpaces;
		}
		
		/// <summary>
		/// When no local override is set, each focal UML item is converted through convertFrom. Any
		/// item whose kind convertFrom does not recognise appears as a null entry in the result.
		/// </summary>
		public virtual IDMItem[] getFocalObjects()
		{
			if (focalObjects == null)
			{
				IUMLItem[] focalUMLObjects = theIUMLFactory.getFocalObjects();
				IDMItem[] focalItems = new IDMItem[focalUMLObjects.Length];
				for (int i = 0; i < focalUMLObjects.Length; i++)
					focalItems[i] = convertFrom(focalUMLObjects[i]);
				return focalItems;
			}
			else
				return focalObjects;
		}
		
		/// <summary>
		/// Always queries the UML factory by entity type; the array set by resetFocalObjectsTo is
		/// not consulted here.
		/// </summary>
		public virtual IDMItem[] getFocalObjects(sbyte focalEntityType)
		{
			IUMLItem[] focalUMLObjects = theIUMLFactory.getFocalObjects(focalEntityType);
			IDMItem[] focalItems = new IDMItem[focalUMLObjects.Length];
			for (int i = 0; i < focalUMLObjects.Length; i++)
				focalItems[i] = convertFrom(focalUMLObjects[i]);
			return focalItems;
		}
		
		/// <summary>
		/// Returns null when the factory reports no removed object; otherwise the factory's removed
		/// item is converted into its DM wrapper.
		/// </summary>
		public virtual IDMItem getRemovedObject()
		{
			if (hasRemovedObject())
				return convertFrom(theIUMLFactory.getRemovedObject());
			else
				return null;
		}

        private bool hasRemovedObject()
        {
			return IUMLFactory.hasRemovedObject();
		}
		
		/// <summary>
		/// Unlike getRemovedObject, this does not check hasRemovedObject first. If the factory
		/// returns null, convertFrom also returns null, because null matches none of its type
		/// tests.
		/// </summary>
		public virtual IDMItem getRemovedObjectOwner()
		{
			return convertFrom(theIUMLFactory.getRemovedObjectOwner());
		}
		
		/// <summary>
		/// Chooses the wrapper by UML element kind and then by the wrapper's own classification,
		/// and the order of the tests decides the result. An item of any kind not listed here
		/// yields null.
		/// </summary>
		private IDMItem convertFrom(IUMLItem umlItem)
		{
			IDMItem item = null;
			// For classes, the stored procedure package tag is tested first (case-insensitively),
			// then domain, then view. A class that matches none of these becomes a DMTable.
			if (umlItem is IUMLClass || umlItem is IUMLUtilityClass)
			{
				if (umlItem.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.IsStoredProcedurePackage).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
					item = new DMStoredProcedurePackage(umlItem, IUMLFactory);
				else
				{
					IDMDomain domain = new DMDomain(umlItem, IUMLFactory);
					if (domain.Domain)
						item = domain;
					else
					{
						IDMView view = new DMView(umlItem, IUMLFactory);
						if (view.View)
							item = view;
						else
							item = new DMTable(umlItem, IUMLFactory);
					}
				}
			}
			else if (umlItem is IUMLPackage)
			{
				// A package becomes a domain package only when its wrapper reports
				// isDomainPackage; every other package is treated as a schema (DMPackage).
				IDMDomainPackage domainPackage = new DMDomainPackage(umlItem, IUMLFactory);
				if (domainPackage.isDomainPackage())
					item = domainPackage;
				else
					item = new DMPackage(umlItem, IUMLFactory);
			}
			else if (umlItem is IUMLComponent)
			{
				// Components are split in two: a component is a database if tagged so, and any
				// other component becomes a tablespace.
				IDMDatabase database = new DMDatabase(umlItem, IUMLFactory);
				if (database.isDatabase())
					item = database;
				else
					item = new DMTableSpace(umlItem, IUMLFactory);
			}
			else if (umlItem is IUMLAttribute)
				item = new DMColumn(umlItem, IUMLFactory);
			else if (umlItem is IUMLOperation)
			{
				// Operations are tested in the order constraint, trigger, index. An operation that
				// matches none of these becomes a stored procedure, so an untagged operation is
				// returned as DMStoredProcedure.
				IDMConstraint constraint = new DMConstraint(umlItem, IUMLFactory);
				if (constraint.Constraint)
					item = constraint;
				else
				{
					IDMTrigger trigger = new DMTrigger(umlItem, IUMLFactory);
					if (trigger.Trigger)
						item = new DMTrigger(umlItem, IUMLFactory);
					else
					{
						IDMIndex index = new DMIndex(umlItem, IUMLFactory);
						if (index.Index)
							item = index;
						else
							item = new DMStoredProcedure(umlItem, IUMLFactory);
					}
				}
			}
			else if (umlItem is IUMLRole)
				item = new DMRole(umlItem, IUMLFactory);
			else if (umlItem is IUMLAssociation)
				item = new DMRelationship(umlItem, IUMLFactory);
			else if (umlItem is IUMLDependency)
				item = new DMViewDependency(umlItem, IUMLFactory);
			else if (umlItem is IUMLModuleDependency)
				item = new DMTableSpaceDependency(umlItem, IUMLFactory);
			return item;
		}
		
		/// <summary>
		/// Forwarded to the UML factory; it does not look at the locally cached focalObjects array.
		/// </summary>
		public virtual bool hasFocalObjects()
		{
			return theIUMLFactory.hasFocalObjects();
		}
		
		/// <summary>
		/// Each single-item getter below is a plain interface cast: a null input returns null, and
		/// an item of another type throws InvalidCastException.
		/// </summary>
		public virtual IDMDatabase getDatabase(IDMItem dmItem)
		{
			return (IDMDatabase) dmItem;
		}
		
		/// <summary>
		/// Each array getter below casts element by element into a new array of the same length; an
		/// empty input gives an empty array, and any element of the wrong type throws
		/// InvalidCastException.
		/// </summary>
		public virtual IDMDatabase[] getDatabases(IDMItem[] dmItems)
		{
			IDMDatabase[] databases = new IDMDatabase[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				databases[i] = (IDMDatabase) dmItems[i];
			return databases;
		}
		
		public virtual IDMTable getTable(IDMItem dmItem)
		{
			return (IDMTable) dmItem;
		}
		
		public virtual IDMTable[] getTables(IDMItem[] dmItems)
		{
			IDMTable[] tables = new IDMTable[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				tables[i] = (IDMTable) dmItems[i];
			return tables;
		}
		
		public virtual IDMTableSpace getTableSpace(IDMItem dmItem)
		{
			return (IDMTableSpace) dmItem;
		}
		public virtual IDMTableSpace[] getTableSpaces(IDMItem[] dmItems)
		{
			IDMTableSpace[] tableSpaces = new IDMTableSpace[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				tableSpaces[i] = (IDMTableSpace) dmItems[i];
			return tableSpaces;
		}
		public virtual IDMTableSpaceDependency getTableSpaceDependency(IDMItem dmItem)
		{
			return (IDMTableSpaceDependency) dmItem;
		}
		public virtual IDMTableSpaceDependency[] getTableSpaceDependencies(IDMItem[] dmItems)
		{
			IDMTableSpaceDependency[] tableSpaceDeps = new IDMTableSpaceDependency[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				tableSpaceDeps[i] = (IDMTableSpaceDependency) dmItems[i];
			return tableSpaceDeps;
		}
		
		public virtual IDMView getView(IDMItem dmItem)
		{
			return (IDMView) dmItem;
		}
		
		public virtual IDMView[] getViews(IDMItem[] dmItems)
		{
			IDMView[] views = new IDMView[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				views[i] = (IDMView) dmItems[i];
			return views;
		}
		
		public virtual IDMColumn getColumn(IDMItem dmItem)
		{
			return (IDMColumn) dmItem;
		}
		
		public virtual IDMColumn[] getColumns(IDMItem[] dmItems)
		{
			IDMColumn[] columns = new IDMColumn[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				columns[i] = (IDMColumn) dmItems[i];
			return columns;
		}
		
		public virtual IDMPackage getSchema(IDMItem dmItem)
		{
			return (IDMPackage) dmItem;
		}
		
		public virtual IDMPackage[] getSchemas(IDMItem[] dmItems)
		{
			IDMPackage[] schemas = new IDMPackage[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				schemas[i] = (IDMPackage) dmItems[i];
			return schemas;
		}
		
		public virtual IDMDomainPackage getDomainPackage(IDMItem dmItem)
		{
			return (IDMDomainPackage) dmItem;
		}
		public virtual IDMDomainPackage[] getDomainPackages(IDMItem[] dmItems)
		{
			IDMDomainPackage[] domainPackages = new IDMDomainPackage[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				domainPackages[i] = (IDMDomainPackage) dmItems[i];
			return domainPackages;
		}
		
		public virtual IDMDomain getDomain(IDMItem dmItem)
		{
			return (IDMDomain) dmItem;
		}
		
		public virtual IDMDomain[] getDomains(IDMItem[] dmItems)
		{
			IDMDomain[] domains = new IDMDomain[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				domains[i] = (IDMDomain) dmItems[i];
			return domains;
		}
		
		public virtual IDMIndex getIndex(IDMItem dmItem)
		{
			return (IDMIndex) dmItem;
		}
		public virtual IDMIndex[] getIndexes(IDMItem[] dmItems)
		{
			IDMIndex[] indexes = new IDMIndex[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				indexes[i] = (IDMIndex) dmItems[i];
			return indexes;
		}
		
		/// <summary>
		/// Accepts a relationship or one of its roles. A role is mapped to the relationship that
		/// owns it, and any other item yields null.
		/// </summary>
		public virtual IDMRelationship getRelationship(IDMItem dmItem)
		{
			if (dmItem is IDMRelationship)
				return (IDMRelationship) dmItem;
			else if (dmItem is IDMRole) {
				IDMRole dmRole = (IDMRole) dmItem;
				return dmRole.Relationship;
			}
			else
				return null;
		}
		
		/// <summary>
		/// The branch is chosen from the first element only, so dmItems must be non-empty. In a
		/// mixed array, a later element of the other kind throws InvalidCastException.
		/// </summary>
		public virtual IDMRelationship[] getRelationships(IDMItem[] dmItems)
		{
			if (dmItems[0] is IDMRelationship)
			{
				IDMRelationship[] relationships = new IDMRelationship[dmItems.Length];
				for (int i = 0; i < dmItems.Length; i++)
					relationships[i] = (IDMRelationship) dmItems[i];
				return relationships;
			}
			else if (dmItems[0] is IDMRole)
			{
				IDMRelationship[] relationships = new IDMRelationship[dmItems.Length];
				for (int i = 0; i < dmItems.Length; i++)
					relationships[i] = ((IDMRole) dmItems[i]).Relationship;
				return relationships;
			}
			else
				return null;
		}
		
		public virtual IDMViewDependency getViewDependency(IDMItem dmItem)
		{
			return (IDMViewDependency) dmItem;
		}
		
		public virtual IDMViewDependency[] getViewDependencies(IDMItem[] dmItems)
		{
			IDMViewDependency[] dependencies = new IDMViewDependency[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				dependencies[i] = (IDMViewDependency) dmItems[i];
			return dependencies;
		}
		
		public virtual IDMTrigger getTrigger(IDMItem dmItem)
		{
			return (IDMTrigger) dmItem;
		}
		
		public virtual IDMTrigger[] getTriggers(IDMItem[] dmItems)
		{
			IDMTrigger[] triggers = new IDMTrigger[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				triggers[i] = (IDMTrigger) dmItems[i];
			return triggers;
		}
		
		public virtual IDMConstraint getConstraint(IDMItem dmItem)
		{
			return (IDMConstraint) dmItem;
		}
		
		public virtual IDMConstraint[] getConstraints(IDMItem[] dmItems)
		{
			IDMConstraint[] constraints = new IDMConstraint[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				constraints[i] = (IDMConstraint) dmItems[i];
			return constraints;
		}
		
		public virtual IDMStoredProcedurePackage getStoredProcedurePackage(IDMItem dmItem)
		{
			return (IDMStoredProcedurePackage) dmItem;
		}
		
		public virtual IDMStoredProcedurePackage[] getStoredProcedurePackages(IDMItem[] dmItems)
		{
			IDMStoredProcedurePackage[] storedProcedurePackages = new IDMStoredProcedurePackage[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				storedProcedurePackages[i] = (IDMStoredProcedurePackage) dmItems[i];
			return storedProcedurePackages;
		}
		
		public virtual IDMStoredProcedure getStoredProcedure(IDMItem dmItem)
		{
			return (IDMStoredProcedure) dmItem;
		}
		
		public virtual IDMStoredProcedure[] getStoredProcedures(IDMItem[] dmItems)
		{
			IDMStoredProcedure[] storedProcedures = new IDMStoredProcedure[dmItems.Length];
			for (int i = 0; i < dmItems.Length; i++)
				storedProcedures[i] = (IDMStoredProcedure) dmItems[i];
			return storedProcedures;
		}
		
		
		/// <summary>
		/// Each find method below wraps whatever findItemWithId returns, with no check of the
		/// item's kind. Unless noted otherwise, a failed lookup still yields a wrapper rather than
		/// null.
		/// </summary>
		public virtual IDMDatabase findDatabaseByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMDatabase(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMPackage findPackageByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMPackage(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMDomainPackage findDomainPackageByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMDomainPackage(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMDomain findDomainByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMDomain(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMTable findTableByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMTable(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMAUXTable findAuxTableByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMAUXTable(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMTableSpace findTableSpaceByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMTableSpace(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		public virtual IDMTableSpaceDependency findTableSpaceDependencyByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMTableSpaceDependency(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMView findViewByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMView(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		/// <summary>
		/// If the id is not found in the model, the factory's removed object is returned when it is
		/// a column with the same unique id. Otherwise the result is a DMColumn wrapping null, not
		/// null itself.
		/// </summary>
		public virtual IDMColumn findColumnByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			IUMLItem umlItem = IUMLFactory.findItemWithId(uniqueIdentity.Identifier);
			if (umlItem == null)
			{
				if (hasRemovedObject())
				{
					IDMItem dmItem = getRemovedObject();
					if (dmItem is IDMColumn && dmItem.UniqueId.Equals(uniqueIdentity))
						return (IDMColumn) dmItem;
				}
				return new DMColumn((IUMLItem) null, IUMLFactory);
			}
			else
				return new DMColumn(umlItem, IUMLFactory);
		}
		
		public virtual System.String identifyClass(System.Object roseItem)
		{
			return IUMLFactory.identifyClass(roseItem);
		}
		
		/// <summary>
		/// Unlike most finders, this returns null when the id is not found. The second
		/// findItemWithId call repeats the lookup that was just checked.
		/// </summary>
		public virtual IDMConstraint findConstraintByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			IUMLItem umlItem = IUMLFactory.findItemWithId(uniqueIdentity.Identifier);
			if (umlItem != null)
				return new DMConstraint(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
			else
				return null;
		}
		
		public virtual IDMIndex findIndexByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMIndex(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMTrigger findTriggerByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMTrigger(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMRelationship findRelationshipByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMRelationship(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMViewDependency findViewDependencyByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMViewDependency(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMStoredProcedurePackage findStoredProcedurePackageByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMStoredProcedurePackage(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		public virtual IDMStoredProcedure findStoredProcedureByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return new DMStoredProcedure(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
		}
		
		/// <summary>
		/// As with findConstraintByUniqueIdentity, a missing id gives null rather than a wrapper
		/// around null.
		/// </summary>
		public virtual IDMParameter findParameterByUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			IUMLItem umlItem = IUMLFactory.findItemWithId(uniqueIdentity.Identifier);
			if (umlItem != null)
				return new DMParameter(IUMLFactory.findItemWithId(uniqueIdentity.Identifier), IUMLFactory);
			else
				return null;
		}
		
		/// <summary>
		/// True when the object's dmItem tag matches tv_TRUE according to the factory's
		/// hasTagValue; the element kind is not checked.
		/// </summary>
		public virtual bool isDataModelElement(System.Object item)
		{
			return IUMLFactory.hasTagValue(item, Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
		}
		
		/// <summary>
		/// The public is* tests share one pattern: the platform object's class name from
		/// identifyClass is compared case-insensitively with an ElementNames_Fields id, and only a
		/// matching kind then has its tag checked. For example, a package tagged IsRootDatabase
		/// passes, while a component with the same tag does not.
		/// </summary>
		public virtual bool isRootDatabase(System.Object item)
		{
			bool isRootDatabase = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idPackage.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsRootDatabase, Constants_Fields.tv_TRUE))
					isRootDatabase = true;
			}
			return isRootDatabase;
		}
		
		/// <summary>
		/// Requires a component tagged IsDatabase, which is the pair of conditions that addDatabase
		/// sets up.
		/// </summary>
		public virtual bool isDatabase(System.Object item)
		{
			bool isDatabase = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idComponent.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsDatabase, Constants_Fields.tv_TRUE))
					isDatabase = true;
			}
			return isDatabase;
		}
		
		public virtual bool isRootSchema(System.Object item)
		{
			bool isRootSchema = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idPackage.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsRootSchema, Constants_Fields.tv_TRUE))
					isRootSchema = true;
			}
			return isRootSchema;
		}
		
		/// <summary>
		/// Distinguishes any schema package through the IsSchema tag; isRootSchema tests the
		/// separate IsRootSchema tag.
		/// </summary>
		public virtual bool isSchema(System.Object item)
		{
			bool isSchema = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idPackage.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsSchema, Constants_Fields.tv_TRUE))
					isSchema = true;
			}
			return isSchema;
		}
		
		public virtual bool isRootDomainPackage(System.Object item)
		{
			bool isRootDomainPackage = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idPackage.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsRootDomainPackage, Constants_Fields.tv_TRUE))
					isRootDomainPackage = true;
			}
			return isRootDomainPackage;
		}
		
		public virtual bool isDomainPackage(System.Object item)
		{
			bool isDomainPackage = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idPackage.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsDomainPackage, Constants_Fields.tv_TRUE))
					isDomainPackage = true;
			}
			return isDomainPackage;
		}
		
		public virtual bool isDomain(System.Object item)
		{
			bool isDomain = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idClass.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsDomain, Constants_Fields.tv_TRUE))
					isDomain = true;
			}
			return isDomain;
		}
		
		/// <summary>
		/// The parent class's IsDomain tag decides the result. When the attribute's parent class
		/// reports Null, the factory's removed-object owner is tested instead.
		/// </summary>
		public virtual bool isDomainColumn(System.Object item)
		{
			if (theIUMLFactory.identifyClass(item).ToUpper().Equals(ElementNames_Fields.idAttribute.ToUpper()))
			{
				if (theIUMLFactory.getAttribute(item).ParentClass.Null)
					return hasTrueTagValue(theIUMLFactory.getRemovedObjectOwner(), Tags_Fields.IsDomain);
				else
					return hasTrueTagValue(theIUMLFactory.getAttribute(item).ParentClass, Tags_Fields.IsDomain);
			}
			else
				return false;
		}
		
		/// <summary>
		/// Same as isDomainColumn, but for operations, such as check constraints defined on a
		/// domain.
		/// </summary>
		public virtual bool isDomainCheckConstraint(System.Object item)
		{
			if (theIUMLFactory.identifyClass(item).ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()))
			{
				if (theIUMLFactory.getOperation(item).ParentClass.Null)
					return hasTrueTagValue(theIUMLFactory.getRemovedObjectOwner(), Tags_Fields.IsDomain);
				else
					return hasTrueTagValue(theIUMLFactory.getOperation(item).ParentClass, Tags_Fields.IsDomain);
			}
			else
				return false;
		}
		
		/// <summary>
		/// Compares case-insensitively: a stored value that differs from tv_TRUE only in letter
		/// case still counts as true.
		/// </summary>
		private bool hasTrueTagValue(IUMLItem item, System.String tagName)
		{
			return item.getTagValue(Constants_Fields.str_ToolName, tagName).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper());
		}
		
		public virtual bool isTable(System.Object item)
		{
			bool isTable = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idClass.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsTable, Constants_Fields.tv_TRUE))
					isTable = true;
			}
			return isTable;
		}
		
		/// <summary>
		/// Requires a component tagged IsTableSpace; components without that tag are rejected here
		/// even though convertFrom wraps them as tablespaces.
		/// </summary>
		public virtual bool isTableSpace(System.Object item)
		{
			bool isTableSpace = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idComponent.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsTableSpace, Constants_Fields.tv_TRUE))
					isTableSpace = true;
			}
			return isTableSpace;
		}

		/// <summary>
		/// Unlike the other public is* tests, this checks only the tag and not the element kind.
		/// </summary>
		public virtual bool isTableSpaceDependency(System.Object item) {
			bool isTableSpaceDependency = false;

			if (IUMLFactory.hasTagValue(item, Tags_Fields.IsTableSpaceDependency, Constants_Fields.tv_TRUE)) {
				isTableSpaceDependency = true;
			}
			return isTableSpaceDependency;
		}
		
		public virtual bool isView(System.Object item)
		{
			bool isView = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idClass.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsView, Constants_Fields.tv_TRUE))
					isView = true;
			}
			return isView;
		}
		
		/// <summary>
		/// Mirrors isDomainColumn, using the IsView tag of the parent class or, when the parent
		/// reports Null, of the removed-object owner.
		/// </summary>
		public virtual bool isViewColumn(System.Object item)
		{
			if (theIUMLFactory.identifyClass(item).ToUpper().Equals(ElementNames_Fields.idAttribute.ToUpper()))
			{
				if (theIUMLFactory.getAttribute(item).ParentClass.Null)
					return hasTrueTagValue(theIUMLFactory.getRemovedObjectOwner(), Tags_Fields.IsView);
				else
					return hasTrueTagValue(theIUMLFactory.getAttribute(item).ParentClass, Tags_Fields.IsView);
			}
			else
				return false;
		}
		
		/// <summary>
		/// The operation must itself be tagged IsTrigger before its owner, or the removed-object
		/// owner when the parent is Null, is tested for IsView.
		/// </summary>
		public virtual bool isViewTrigger(System.Object item)
		{
			bool isViewTrigger = false;
			
			if (theIUMLFactory.identifyClass(item).ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()) && IUMLFactory.hasTagValue(item, Tags_Fields.IsTrigger, Constants_Fields.tv_TRUE))
			{
				if (IUMLFactory.getOperation(item).ParentClass.Null)
					return hasTrueTagValue(IUMLFactory.getRemovedObjectOwner(), Tags_Fields.IsView);
				else
					return hasTrueTagValue(IUMLFactory.getOperation(item).ParentClass, Tags_Fields.IsView);
			}
			else
				return isViewTrigger;
		}
		
		/// <summary>
		/// An attribute counts as a column only when it is tagged dmItem and both its parent class
		/// and that class's package are data model elements. When the parent reports Null, the
		/// removed-object owner is used and is cast to IUMLClass, which throws if the owner is of
		/// another kind.
		/// </summary>
		public virtual bool isColumn(System.Object item)
		{
			bool isColumn = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idAttribute.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.dmItem, Constants_Fields.tv_TRUE))
				{
					if (IUMLFactory.getParentClassForAttribute(item).Null)
					{
						if (isDataModelElement((IUMLClass) theIUMLFactory.getRemovedObjectOwner()) && isDataModelElement(((IUMLClass) theIUMLFactory.getRemovedObjectOwner()).ParentPackage))
								isColumn = true;
					}
					else if (isDataModelElement(IUMLFactory.getParentClassForAttribute(item)) && isDataModelElement(IUMLFactory.getParentClassForAttribute(item).ParentPackage))
							isColumn = true;
				}
			}
			return isColumn;
		}
		
		/// <summary>
		/// Unlike isColumn, the attribute needs no dmItem tag of its own. It qualifies when its
		/// class is a data-model table inside a data-model package, which lets an attribute added
		/// through plain UML editing be recognised as a column.
		/// </summary>
		public virtual bool isColumnAddedAsAttribute(System.Object item)
		{
			bool isColumn = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idAttribute.ToUpper()))
			{
				if (IUMLFactory.getParentClassForAttribute(item).Null)
				{
					if (isDataModelElement((IUMLClass) theIUMLFactory.getRemovedObjectOwner()) && isTable(theIUMLFactory.getRemovedObjectOwner().PlatformObject) && isDataModelElement(((IUMLClass) theIUMLFactory.getRemovedObjectOwner()).ParentPackage))
							isColumn = true;
				}
				else if (isDataModelElement(IUMLFactory.getParentClassForAttribute(item)) && isTable(IUMLFactory.getParentClassForAttribute(item).PlatformObject) && isDataModelElement(IUMLFactory.getParentClassForAttribute(item).ParentPackage))
                        isColumn = true;
			}
			return isColumn;
		}
		
		/// <summary>
		/// The three private overloads compare the dmItem tag exactly (case-sensitively), whereas
		/// hasTrueTagValue ignores letter case.
		/// </summary>
		private bool isDataModelElement(IUMLClass umlClass)
		{
			return umlClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.dmItem).Equals(Constants_Fields.tv_TRUE);
		}
		
		private bool isDataModelElement(IUMLUtilityClass umlUtilityClass)
		{
			return umlUtilityClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.dmItem).Equals(Constants_Fields.tv_TRUE);
		}
		
		private bool isDataModelElement(IUMLPackage umlPackage)
		{
			return umlPackage.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.dmItem).Equals(Constants_Fields.tv_TRUE);
		}
		
		/// <summary>
		/// The operation must carry the IsConstraint tag and belong to a data model class. When the
		/// parent reports Null, the removed-object owner, cast to IUMLClass, stands in for the
		/// parent.
		/// </summary>
		public virtual bool isConstraint(System.Object item)
		{
			bool isConstraint = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsConstraint, Constants_Fields.tv_TRUE))
				{
					if (IUMLFactory.getParentClassForOperation(item).Null)
					{
						if (isDataModelElement((IUMLClass) theIUMLFactory.getRemovedObjectOwner()))
							isConstraint = true;
					}
					else if (isDataModelElement(IUMLFactory.getParentClassForOperation(item)))
							isConstraint = true;
				}
			}
			return isConstraint;
		}
		
		/// <summary>
		/// The check, unique, primary key and foreign key tests each require isConstraint first and
		/// then look for one specific stereotype, so an untagged operation fails all of them.
		/// </summary>
		public virtual bool isCheckConstraint(System.Object item)
		{
			bool isCheckConstraint = false;
			
			if (isConstraint(item))
			{
				isCheckConstraint = IUMLFactory.hasStereotype(item, Constants_Fields.stereotype_Check);
			}
			return isCheckConstraint;
		}
		
		public virtual bool isUniqueConstraint(System.Object item)
		{
			bool isUniqueConstraint = false;
			
			if (isConstraint(item))
			{
				isUniqueConstraint = IUMLFactory.hasStereotype(item, Constants_Fields.stereotype_Unique);
			}
			return isUniqueConstraint;
		}
		
		public virtual bool isPKConstraint(System.Object item)
		{
			bool isPKConstraint = false;
			
			if (isConstraint(item))
			{
				isPKConstraint = IUMLFactory.hasStereotype(item, Constants_Fields.stereotype_PK);
			}
			return isPKConstraint;
		}
		
		public virtual bool isFKConstraint(System.Object item)
		{
			bool isFKConstraint = false;
			
			if (isConstraint(item))
			{
				isFKConstraint = IUMLFactory.hasStereotype(item, Constants_Fields.stereotype_FK);
			}
			return isFKConstraint;
		}
		
		/// <summary>
		/// Same structure as isConstraint, but driven by the IsIndex tag.
		/// </summary>
		public virtual bool isIndex(System.Object item)
		{
			bool isIndex = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsIndex, Constants_Fields.tv_TRUE))
				{
					if (IUMLFactory.getParentClassForOperation(item).Null)
					{
						if (isDataModelElement((IUMLClass) theIUMLFactory.getRemovedObjectOwner()))
							isIndex = true;
					}
					else if (isDataModelElement(IUMLFactory.getParentClassForOperation(item)))
							isIndex = true;
				}
			}
			return isIndex;
		}
		
		/// <summary>
		/// Same structure as isConstraint, but driven by the IsTrigger tag.
		/// </summary>
		public virtual bool isTrigger(System.Object item)
		{
			bool isTrigger = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsTrigger, Constants_Fields.tv_TRUE))
				{
					if (IUMLFactory.getParentClassForOperation(item).Null)
					{
						if (isDataModelElement((IUMLClass) theIUMLFactory.getRemovedObjectOwner()))
							isTrigger = true;
					}
					else if (isDataModelElement(IUMLFactory.getParentClassForOperation(item)))
							isTrigger = true;
				}
			}
			return isTrigger;
		}
		
		/// <summary>
		/// Like isColumnAddedAsAttribute: the operation needs no IsTrigger tag, only a data-model
		/// table owner inside a data-model package.
		/// </summary>
		public virtual bool isTriggerAddedAsOperation(System.Object item)
		{
			bool isTrigger = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()))
			{
				if (IUMLFactory.getParentClassForOperation(item).Null)
				{
					if (isDataModelElement((IUMLClass) theIUMLFactory.getRemovedObjectOwner()) && isTable(theIUMLFactory.getRemovedObjectOwner().PlatformObject) && isDataModelElement(((IUMLClass) theIUMLFactory.getRemovedObjectOwner()).ParentPackage))
							isTrigger = true;
				}
				else if (isDataModelElement(IUMLFactory.getParentClassForOperation(item)) && isTable(IUMLFactory.getParentClassForOperation(item).PlatformObject) && isDataModelElement(IUMLFactory.getParentClassForOperation(item).ParentPackage))
                        isTrigger = true;
			}
			return isTrigger;
		}
		
		public virtual bool isRelationship(System.Object item)
		{
			bool isRelationship = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idAssociation.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsRelationship, Constants_Fields.tv_TRUE))
					isRelationship = true;
			}
			return isRelationship;
		}
		
		/// <summary>
		/// A relationship counts as identifying only when it already passes isRelationship and also
		/// carries the identifying stereotype.
		/// </summary>
		public virtual bool isIdentifyingRelationship(System.Object item)
		{
			bool isIdentifyingRelationship = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idAssociation.ToUpper()))
			{
				if (isRelationship(item))
				{
					if (IUMLFactory.hasStereotype(item, Constants_Fields.stereotype_Identifying))
						isIdentifyingRelationship = true;
				}
			}
			return isIdentifyingRelationship;
		}
		
		/// <summary>
		/// A role qualifies through the generic dmItem tag; there is no role-specific tag test.
		/// </summary>
		public virtual bool isRelationshipRole(System.Object item)
		{
			bool isRole = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idRole.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.dmItem, Constants_Fields.tv_TRUE))
					isRole = true;
			}
			return isRole;
		}
		
		/// <summary>
		/// Stored procedure packages are identified as class elements carrying the
		/// IsStoredProcedurePackage tag.
		/// </summary>
		public virtual bool isStoredProcedurePackage(System.Object item)
		{
			bool isRootSchema = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idClass.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsStoredProcedurePackage, Constants_Fields.tv_TRUE))
					isRootSchema = true;
			}
			return isRootSchema;
		}
		
		/// <summary>
		/// When the parent is present, it is fetched as a utility class. When the parent reports
		/// Null, the removed-object owner is cast to IUMLClass instead.
		/// </summary>
		public virtual bool isStoredProcedure(System.Object item)
		{
			bool isStoredProcedure = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsStoredProcedure, Constants_Fields.tv_TRUE))
				{
					if (IUMLFactory.getParentClassForOperation(item).Null)
					{
						if (isDataModelElement((IUMLClass) theIUMLFactory.getRemovedObjectOwner()))
							isStoredProcedure = true;
					}
					else if (isDataModelElement(IUMLFactory.getParentUtilityClassForOperation(item)))
						isStoredProcedure = true;
				}
			}
			return isStoredProcedure;
		}
		
		public virtual bool isParameter(System.Object item)
		{
			bool isParameter = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idParameter.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsParameter, Constants_Fields.tv_TRUE))
					isParameter = true;
			}
			return isParameter;
		}
		
		public virtual bool isViewDependency(System.Object item)
		{
			bool isViewDependency = false;
			
			System.String roseObjType = theIUMLFactory.identifyClass(item);
			if (roseObjType.ToUpper().Equals(ElementNames_Fields.idDependency.ToUpper()))
			{
				if (IUMLFactory.hasTagValue(item, Tags_Fields.IsViewDependency, Constants_Fields.tv_TRUE))
					isViewDependency = true;
			}
			return isViewDependency;
		}

		/// <summary>
		/// An empty tag value is read as 0. Any other value goes through int.Parse, so "42" gives
		/// 42, while a non-numeric value throws FormatException and a value beyond the int range
		/// throws OverflowException.
		/// </summary>
		public virtual int getCounter(System.String counterTag)
		{
			System.String sValue = IUMLFactory.getModelTagValue(counterTag);
			if (sValue.Length == 0)
				return (0);
			return int.Parse(sValue);
		}

		/// <summary>
		/// Returns the model tag value unchanged, which may be an empty string when the prefix has
		/// never been set.
		/// </summary>
		public virtual System.String getPrefix(System.String prefixTag)
		{
			return IUMLFactory.getModelTagValue(prefixTag);
		}

		/// <summary>
		/// Stores the count as its decimal string; for example, 7 is stored as "7", which
		/// getCounter parses back to 7.
		/// </summary>
		public virtual void setCounter(System.String counterTag, int count)
		{
			System.String tagValue = count.ToString();
			IUMLFactory.setModelTagValue(counterTag, tagValue);
		}
		
		public virtual void setPrefix(System.String prefixTag, System.String tagValue)
		{
			IUMLFactory.setModelTagValue(prefixTag, tagValue);
		}
		
		/// <summary>
		/// startAction, completeAction and abandonAction are forwarded directly to the UML factory;
		/// this class keeps no state of its own about actions.
		/// </summary>
		public virtual void startAction()
		{
			theIUMLFactory.startAction();
		}
		
		public virtual void completeAction()
		{
			theIUMLFactory.completeAction();
		}

		public virtual void abandonAction() {
			theIUMLFactory.abandonAction();
		}

		/// <summary>
		/// Only the UML factory is reset; the locally cached focalObjects array is left as it was.
		/// </summary>
		public virtual void reset() {
			theIUMLFactory.reset();
		}
	}
}
