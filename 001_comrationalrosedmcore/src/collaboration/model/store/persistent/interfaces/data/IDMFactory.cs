using System;

using com.rational.rose.dm.core.collaboration.model.core.identifier ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for DMFactory.
    /// </summary>
    public interface IDMFactory
    {
        /// <summary>
        /// Central lookup and registry for Data Modeler elements. Most lookups come in a by-name
        /// form and a by-IDMItem form, and most single-item forms have a batch form that takes an
        /// IDMItem array.
        /// </summary>
        IDMPackage SchemaRoot
        {
            // Root of the schema tree. DomainPackageRoot is the separate root for domain packages,
            // so a full walk has to start from both.
            get ;
        }

        /// <summary>
        /// Gets an instance of DMDomainPackage to be used as a root for all DomainPackages.
        /// </summary>
        IDMDomainPackage DomainPackageRoot
        {
            get ;
        }

        /// <summary>
        /// Returns the count of focal objects.
        /// </summary>
        sbyte FocalObjectCount
        {
            // sbyte limits the value to -128..127, so more than 127 focal objects cannot be
            // reported here.
            get ;
        }

        /// <summary>
        /// Returns the types of focal objects as an array.
        /// </summary>
        sbyte[] FocalEntityTypes
        {
            // Each element has the same sbyte type as the argument of getFocalObjects(sbyte), so
            // entries can be passed straight back to it.
            get ;
        }
       
        /// <summary>
        /// Returns the associated UML Model name.
        /// </summary>
        string ModelName
        {
            // Read-only. This contract has no setter for the model name.
            get ;
        }

        /// <summary>
        /// Creates and returns an instance of IDMIdentifierCounter.
        /// </summary>
        IIdentifierCounter createIdentifierCounter () ;
      
        /// <summary>
        /// Persists the state of the identifier counter.
        /// </summary>
        void persistIdentifierCounter (IIdentifierCounter counter) ;

        /// <summary>
        /// Given the packageName and tableName, returns the DMTable if found. Otherwise returns null.
        /// </summary>
        IDMTable getTable (string packageName, string tableName) ;

        /// <summary>
        /// Given the packageName and viewName, returns the DMView if found. Otherwise returns null.
        /// </summary>
        IDMView getView (string packageName, string viewName) ;

        /// <summary>
        /// Given the schemaName, returns the DMPackage if found. Otherwise returns null.
        /// </summary>
        IDMPackage getSchema (string schemaName) ;

        /// <summary>
        /// Returns the domain with the specified name if found, else null.
        /// </summary>
        /// <param name="domainPackageName">Name of the domain package.</param> 
        /// <param name="domainName">Name of the domain.</param> 
        IDMDomain getDomain (string domainPackageName, string domainName) ;

        /// <summary>
        /// Returns the domain package with the specified name if found, else null.
        /// </summary>
        /// <param name="domainPackageName">Name of the domain package.</param> 
        IDMDomainPackage getDomainPackage (string domainPackageName) ;
        
        /// <summary>
        /// Adds a new database with the given name to the cache and returns it. If a database with the 
		/// same name is already present then simply returns it.
        /// </summary>
        /// <param name="databaseName">The database to be added.</param> 
        IDMDatabase addDatabase (string databaseName) ;

        /// <summary>
        /// Removes the specified database from the cache.
        /// Returns true if removal was successful, else returns false.
        /// </summary>
        /// <param name="database">The database to be removed.</param> 
        bool removeDatabase (IDMDatabase database) ;
        
        /// <summary>
        /// Removes the database with the specified name from the cache.
        /// </summary>
        /// <param name="databaseName">The database to be removed.</param> 
        void removeDatabase (string databaseName) ;
        
        /// <summary>
        /// Returns all the Databases present in the cache.
        /// </summary>
        IDMDatabase[] getDatabases () ;
 
       /// <summary>
        /// Adds a new table space with the given name to the cache and returns it. If a table space with the 
		/// same name is already present then simply returns it.
        /// </summary>
        /// <param name="tableSpaceName">The table space to be added.</param> 
        IDMTableSpace addTableSpace (string tableSpaceName) ;

        /// <summary>
        /// Removes the specified table space from the cache.
        /// Returns true if removal was successful, else returns false.
        /// </summary>
        /// <param name="dmTableSpace">The table space to be removed.</param> 
        bool removeTableSpace (IDMTableSpace dmTableSpace) ;
        
        /// <summary>
        /// Removes the table space with the specified name from the cache.
        /// </summary>
        /// <param name="tableSpaceName">The table space to be removed.</param> 
        void removeTableSpace (string tableSpaceName) ;

        /// <summary>
        /// Removes the dmtableSpace with the given unique identity from the cache.
        /// </summary>
        /// <param name="identity">Unique identity of the TableSpace to remove.</param>
        bool removeTableSpace (IUniqueIdentity identity) ;

        /// <summary>
        /// Returns all the TableSpaces present in the cache.
        /// </summary>
        IDMTableSpace[] getTableSpaces () ;

        /// <summary>
        /// Returns the cached focal objects as an array of DMBase.
        /// </summary>
        IDMItem[] getFocalObjects () ;
        
        /// <summary>
        /// Returns the cached focal object of the given focalEntityType as an array of DMBase.
        /// </summary>
        /// <param name="focalEntityType">The type of the focal object to be retrieved.</param>
        IDMItem[] getFocalObjects (System.SByte focalEntityType) ;
        
        /// <summary>
        /// Indicates whether any focal object is present in the cache.
        /// </summary>
        bool hasFocalObjects () ;
        
        /// <summary>
        /// Returns the object being removed.
        /// </summary>
        IDMItem getRemovedObject () ;

        /// <summary>
        /// Returns the owner of the object being removed.
        /// </summary>
        IDMItem getRemovedObjectOwner () ;

        /// <summary>
        /// Sets the object being removed.
        /// </summary>
        /// <param name="removedObject">The object being removed.</param>
        void setRemovedObject (object removedObject) ;

        /// <summary>
        /// Sets the owner of the object being removed.
        /// </summary>
        /// <param name="removedObjectOwner">The owner of the removed object.</param>
        void setRemovedObjectOwner (object removedObjectOwner) ;

        /// <summary>
        /// Returns true if the ends of a given association are DataModel Elements.
        /// </summary>
        /// <param name="associationObject">The association object to be examined.</param>
        bool areRelationshipEndItemsDataModelElements (object associationObject) ;

        /// <summary>
        /// Returns true if the ends of a given dependency are DataModel Elements.
        /// </summary>
        /// <param name="dependencyObject">The dependency object to be examined.</param>
        bool areViewDependencyEndItemsDataModelElements (object dependencyObject) ;
        
        /// <summary>
        /// Given an instance of IDMItem representing a UMLModel, IDMPackage, IDMDomainPackage, IDMTable, IDMView, IDMColumn or IDMConstraint 
        /// returns the DMPackage associated with the corresponding UMLModel/IDMPackage/IDMDomainPAckage/IDMTable/IDMView/IDMColumn/IDMConstraint if found. 
        /// Otherwise returns null.
        /// </summary>
        IDMPackage getSchema (IDMItem dmItem) ;

        /// <summary>
        /// Given an array of FocalObjects, returns the corresponding DMPackages.
        /// </summary>
        IDMPackage[] getSchemas (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a DMDomain, DMColumn or DMCheckConstraint, 
        /// returns the DMDomainPackages associated with the corresponding DMDomain/DMColumn/DMCheckConstraint 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMDomainPackage getDomainPackage (IDMItem dmItem) ;

        /// <summary>
        /// Given an array of IDMItems, returns the corresponding DMDomainPackages.
        /// </summary>
        IDMDomainPackage[] getDomainPackages (IDMItem[] dmItems) ;
        
        /// <summary>
        /// Given an instance of IDMItem representing a DMDomain, DMColumn or DMCheckConstraint, 
        /// returns the DMDomain associated with the corresponding DMDomain/DMColumn/DMCheckConstraint if found. 
        /// Otherwise returns null.
        /// </summary>
        IDMDomain getDomain (IDMItem dmItem) ;

        /// <summary>
        /// Given an array of IDMItems, returns the corresponding DMDomains.
        /// </summary>
        IDMDomain[] getDomains (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLProject, DMDatabase or DMTable 
        /// returns the IDMDatabase associated with the corresponding UMLProject/IDMDatabase/IDMTable 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMDatabase getDatabase (IDMItem dmItem) ;

        /// <summary>
        /// Given an array of FocalObjects, returns the corresponding DMDatabases.
        /// </summary>
        IDMDatabase[] getDatabases (IDMItem[] dmItem) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLClass or IDMTable 
        /// returns the DMTable associated with the corresponding UMLClass/IDMTable 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMTable getTable (IDMItem dmItem) ;

        /// <summary>
        /// Given an array of FocalObjects, returns the corresponding DMTables.
        /// </summary>
        IDMTable[] getTables (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a IDMTableSpace
        /// returns the IDMTableSpace associated with the corresponding IDMTableSpace 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMTableSpace getTableSpace (IDMItem dmItem) ;

        /// <summary>
        /// Given an array of DM items representing IDMTableSpaces
        /// returns the IDMTableSpace associated with the corresponding IDMTableSpace 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMTableSpace[] getTableSpaces (IDMItem[] dmItem) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLDependency
        /// returns the IDMTableSpaceDependency associated with the corresponding UMLDependency 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMTableSpaceDependency getTableSpaceDependency (IDMItem dmItem) ;

        /// <summary>
        /// Given an array of DM items representing IDMTableSpaceDependencys
        /// returns the IDMTableSpaceDependency associated with the corresponding IDMTableSpaceDependency 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMTableSpaceDependency[] getTableSpaceDependencies (IDMItem[] dmItems) ;
        
        /// <summary>
        /// Given an instance of IDMItem representing a UMLClass or IDMView 
        /// returns the DMView associated with the corresponding UMLClass/IDMView 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMView getView (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMViews.
        /// </summary>
        IDMView[] getViews (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLAttribute or IDMColumn 
        /// returns the IDMColumn associated with the corresponding UMLAttribute/IDMColumn 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMColumn getColumn (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMColumns.
        /// </summary>
        IDMColumn[] getColumns (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLClass or IDMConstraint 
        /// returns the IDMConstraint associated with the corresponding UMLClass/IDMConstraint 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMConstraint getConstraint (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMConstraints.
        /// </summary>
        IDMConstraint[] getConstraints (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLAssociation or IDMRelationship 
        /// returns the IDMRelationship associated with the corresponding UMLAssociation/IDMRelationship 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMRelationship getRelationship (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMRelationships.
        /// </summary>
        IDMRelationship[] getRelationships (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLDependency or IDMViewDependency 
        /// returns the IDMViewDependency associated with the corresponding UMLDependency/IDMViewDependency 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMViewDependency getViewDependency (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMViewDependencys.
        /// </summary>
        IDMViewDependency[] getViewDependencies (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLOperation or IDMTrigger 
        /// returns the IDMTrigger associated with the corresponding UMLOperation/IDMTrigger 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMTrigger getTrigger (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMTriggers.
        /// </summary>
        IDMTrigger[] getTriggers (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLOPeration or IDMIndex 
        /// returns the IDMIndex associated with the corresponding UMLOPeration/IDMIndex 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMIndex getIndex (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMindexs.
        /// </summary>
        IDMIndex[] getIndexes (IDMItem[] dmItems) ;

        /// <summary>
        /// Given an instance of IDMItem representing a UMLUtilityClass or IDMStoredProcedurePackage 
        /// returns the IDMStoredProcedurePackage associated with the corresponding UMLUtilityClass/IDMStoredProcedurePackage 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMStoredProcedurePackage getStoredProcedurePackage (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMstoredProcedurePackages.
        /// </summary>
        IDMStoredProcedurePackage[] getStoredProcedurePackages (IDMItem[] dmItems) ;
        
        /// <summary>
        /// Given an instance of IDMItem representing a UMLOperation or IDMStoredProcedure 
        /// returns the IDMStoredProcedure associated with the corresponding UMLOperation/IDMStoredProcedure 
        /// if found. Otherwise returns null.
        /// </summary>
        IDMStoredProcedure getStoredProcedure (IDMItem dmItem) ;

        /// <summary>
        /// Given an instance of FocalObject, returns the corresponding DMstoredProcedures.
        /// </summary>
        IDMStoredProcedure[] getStoredProcedures (IDMItem[] dmItems) ;
        
        /// <summary>
        /// Finds the IDMDatabase with the given Unique Identity. Returns the IDMDatabase if found else returns null.
        /// </summary>
        IDMDatabase findDatabaseByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;
        
        /// <summary>
        /// Finds the IDMPackage with the given Unique Identity. Returns the IDMPackage if found else returns null.
        /// </summary>
        IDMPackage findPackageByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMDomainPackage with the given Unique Identity. Returns the IDMDomainPackage if found else returns null.
        /// </summary>
        IDMDomainPackage findDomainPackageByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMDomain with the given Unique Identity. Returns the IDMDomain if found else returns null.
        /// </summary>
        IDMDomain findDomainByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMTable with the given Unique Identity. Returns the IDMTable if found else returns null.
        /// </summary>
        IDMTable findTableByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;
        
        /// <summary>
        /// Finds the IDMAUXTable with the given Unique Identity. Returns the IDMAUXTable if found else returns null.
        /// </summary>
        IDMAUXTable findAuxTableByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMTableSpace with the given Unique Identity. Returns the IDMTableSpace if found else returns null.
        /// </summary>
        IDMTableSpace findTableSpaceByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;
        
        /// <summary>
        /// Finds the IDMTableSpaceDependency with the given Unique Identity. Returns the IDMTableSpaceDependency if found else returns null.
        /// </summary>
        IDMTableSpaceDependency findTableSpaceDependencyByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMView with the given Unique Identity. Returns the IDMView if found else returns null.
        /// </summary>
        IDMView findViewByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMColumn with the given Unique Identity. Returns the IDMColumn if found else returns null.
        /// </summary>
        IDMColumn findColumnByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;
        
        /// <summary>
        /// Finds the IDMConstraint with the given Unique Identity. Returns the IDMConstraint if found else returns null.
        /// </summary>
        IDMConstraint findConstraintByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMIndex with the given Unique Identity. Returns the IDMindex if found else returns null.
        /// </summary>
        IDMIndex findIndexByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMTrigger with the given Unique Identity. Returns the IDMTrigger if found else returns null.
        /// </summary>
        IDMTrigger findTriggerByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;
        
        /// <summary>
        /// Finds the IDMRelationship with the given Unique Identity. Returns the IDMRelationship if found else returns null.
        /// </summary>
        IDMRelationship findRelationshipByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMViewDependency with the given Unique Identity. Returns the IDMViewDependency if found else returns null.
        /// </summary>
        IDMViewDependency findViewDependencyByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMStoreProcedurePackage with the given Unique Identity. Returns the IDMStoreProcedurePackage if found else returns null.
        /// </summary>
        IDMStoredProcedurePackage findStoredProcedurePackageByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Finds the IDMStoreProcedure with the given Unique Identity. Returns the IDMStoreProcedure if found else returns null.
        /// </summary>
        IDMStoredProcedure findStoredProcedureByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;
        
        /// <summary>
        /// Finds the IDMParameter with the given Unique Identity. Returns the IDMParameter if found else returns null.
        /// </summary>
        IDMParameter findParameterByUniqueIdentity (IUniqueIdentity uniqueIdentity) ;

        /// <summary>
        /// Sets the state so that a UMLElement's selection in the Browser selects the corresponding IDMElement.
        /// </summary>
        void enableSelectInBrowser () ;

        /// <summary>
        /// Sets the state so that a UMLElement's selection in the Browser does not select the corresponding IDMElement.
        /// </summary>
        void disableSelectInBrowser () ;

        /// <summary>
        /// Returns true if DataModel.browserEnabled state variable is True, else returns false.
        /// </summary>
        bool browserEnabled () ;

        /// <summary>
        /// Returns true, if the given item is either a UMLClass, a UMLAttribute, a UMLOperation or a UMLAssociation 
        /// which are children of a UMLModel with the specified stereotypes, else returns false.
        /// </summary>
        bool isDataModelElement (object item) ;

        /// <summary>
        /// Returns true, if the given item represents the root Database, else returns false.
        /// </summary>
        bool isRootDatabase (object item) ;
        
        /// <summary>
        /// Returns true, if the given item represents a Database, else returns false.
        /// </summary>
        bool isDatabase (object item);
        
        /// <summary>
        /// Returns true, if the given item represents the root Schema, else returns false.
        /// </summary>
        bool isRootSchema (object item);
        
        /// <summary>
        /// Returns true, if the given item represents either a UMLPackage with stereotype Schema or a UMLModel, else returns false.
        /// </summary>
        bool isSchema (object item);
        
        /// <summary>
        /// Returns true, if the given item represents the root Domain Package, else returns false.
        /// </summary>
        bool isRootDomainPackage (object item);

        /// <summary>
        /// Returns true, if the given item represents a DomainPacakge, else returns false.
        /// </summary>
        bool isDomainPackage (object item);

        /// <summary>
        /// Returns true, if the given item represents a Domain, else returns false.
        /// </summary>
        bool isDomain (object item) ;
        
        /// <summary>
        /// Returns true, if the given item represents a DomainColumn, else returns false.
        /// </summary>
        bool isDomainColumn (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a DomainCheckConstraint, else returns false.
        /// </summary>
        bool isDomainCheckConstraint (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a Table, else returns false.
        /// </summary>
        bool isTable (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a TableSpace, else returns false.
        /// </summary>
        bool isTableSpace (object item);

        /// <summary>
        /// Returns true, if the given item represents a TableSpaceDependency, else returns false.
        /// </summary>
        bool isTableSpaceDependency (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a View, else returns false.
        /// </summary>
        bool isView (object item);

        /// <summary>
        /// Returns true, if the given item represents a Column, else returns false.
        /// </summary>
        bool isColumn (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a UMLAttribute corresponding to a Column in Data Modeler, else returns false.
        /// </summary>
        bool isColumnAddedAsAttribute (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a Constraint, else returns false.
        /// </summary>
        bool isConstraint (object item);
        
        /// <summary>
        /// Returns true, if the given item represents either check constraint or domain check constraint, else returns false.
        /// </summary>
        bool isCheckConstraint (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a UNIQUE constraint, else returns false.
        /// </summary>
        bool isUniqueConstraint (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a PRIMARY constraint, else returns false.
        /// </summary>
        bool isPKConstraint (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a FOREIGN constraint, else returns false.
        /// </summary>
        bool isFKConstraint (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a Index, else returns false.
        /// </summary>
        bool isIndex (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a Trigger, else returns false.
        /// </summary>
        bool isTrigger (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a UMLOperation corresponding to a Procedure in Data Modeler, else returns false.
        /// </summary>
        bool isTriggerAddedAsOperation (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a Relationship, else returns false.
        /// </summary>
        bool isRelationship (object item);
        
        /// <summary>
        /// Returns true, if the given item represents an IdentifyingRelationship, else returns false.
        /// </summary>
        bool isIdentifyingRelationship (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a Role, else returns false.
        /// </summary>
        bool isRelationshipRole (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a StoredProcedurePackage, else returns false.
        /// </summary>
        bool isStoredProcedurePackage (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a StoredProcedure, else returns false.
        /// </summary>
        bool isStoredProcedure (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a Parameter, else returns false.
        /// </summary>
        bool isParameter (object item);

        /// <summary>
        /// Returns true, if the given item represents a ViewColumn, else returns false.
        /// </summary>
        bool isViewColumn (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a ViewTrigger, else returns false.
        /// </summary>
        bool isViewTrigger (object item);
        
        /// <summary>
        /// Returns true, if the given item represents a ViewDependency, else returns false.
        /// </summary>
        bool isViewDependency (object item);

        /// <summary>
        /// Clears the key icon from the given UMLAttribute.
        /// </summary>
        void clearKeyIcon (object item) ;
        
        /// <summary>
        /// Converts the given element to a Trigger.
        /// </summary>
        void convertElementToTrigger (object item) ;

        /// <summary>
        /// Resets the focal objects to the given list of FocalObjects.
        /// </summary>
        void resetFocalObjectsTo (IDMItem[] focalObjects ) ;

        /// <summary>
        /// Returns the value associated with the specified identifier counter.
        /// </summary>
        int getCounter (string counterTag) ;

        /// <summary>
        /// Returns the prefix associated with the specified prefix tag.
        /// </summary>
        string getPrefix (System.String prefixTag) ;

        /// <summary>
        /// Sets the specified identifier to the given count.
        /// </summary>
        void setCounter (string counterTag, int count) ;

        /// <summary>
        /// Sets the specified prefix tag to the given value.
        /// </summary>
        void setPrefix (string prefixTag, string tagValue) ;

        /// <summary>
        /// Creates backup objects for all data structures.
        /// </summary>
        void startAction () ;

        /// <summary>
        /// Disposes the backup objects of all data structures.
        /// </summary>
        void completeAction () ;

        /// <summary>
        /// Copies the backup objects back into the data structure.
        /// </summary>
        void abandonAction () ;

        /// <summary>
        /// Resets the hashtables and changes counter values
        /// </summary>
        void reset();
    }
}
