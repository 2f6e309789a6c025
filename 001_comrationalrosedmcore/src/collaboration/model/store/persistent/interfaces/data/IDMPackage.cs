/*
 * Declares a schema package: an IDMItem that belongs to an IDMDatabase and contains tables,
 * auxiliary tables, views, nested packages and stored procedure packages. Each kind of child is
 * listed as an array and handled one at a time by name through get, add and remove calls.
 * Read-only flags report whether the package is the root schema, a schema, controlled, loaded,
 * locked or modifiable. A source identity and a source type can be attached, tested and read back.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for DMPackage.
    /// </summary>
    public interface IDMPackage : IDMItem
    {
        /// <summary>
        /// The database is reachable both through this settable property and through a separate
        /// string id handled by getDatabaseId and setDatabaseId.
        /// </summary>
        IDMDatabase Database
        {
            get ;
            set ;
        }

        IDMTable[] Tables
        {
            get ;
        }

        IDMAUXTable[] AuxTables
        {
            get ;
        }

        IDMView[] Views
        {
            get ;
        }

        bool RootSchema
        {
            get ;
        }

        bool Controlled
        {
            get ;
        }

        bool Loaded
        {
            get ;
        }

        bool Locked
        {
            get;
        } 

        bool Modifiable
        {
            get ;
        }

        bool Schema
        {
            get ;
        }

        IDMPackage[] Packages
        {
            get ;
        }

        IDMStoredProcedurePackage[] StoredProcedurePackages
        {
            get ;
        }

        string SourceName
        {
            get;
        }

        string getDatabaseId () ;

        bool setDatabaseId (string databaseId) ;

        IDMTable getTable (string tableName) ;

        IDMTable addTable (string tableName) ;

        bool removeTable (string tableName) ;
        
        
        IDMAUXTable getAuxTable (string auxtableName) ;
        
        IDMAUXTable addAuxTable (string auxtableName) ;
        
        bool removeAuxTable (string auxtableName) ;
        
        IDMView getView (string viewName) ;

        IDMView addView (string viewName) ;

        bool removeView (string viewName) ;

        IDMPackage getPackage (string packageName) ;

        IDMPackage addPackage (string packageName) ;

        bool removePackage (string packageName) ;

        IDMStoredProcedurePackage getStoredProcedurePackage (string storedProcedurePackageName) ;

        IDMStoredProcedurePackage addStoredProcedurePackage (string storedProcedurePackageName) ;

        bool removeStoredProcedurePackage (string storedProcedurePackageName) ;

        IUniqueIdentity getSourceId () ;

        bool setSourceId (IUniqueIdentity uniqueIdentity) ;

        bool hasSourceId () ;

        string getSourceType () ;

        bool setSourceType (string sourceType) ;

    }
}
