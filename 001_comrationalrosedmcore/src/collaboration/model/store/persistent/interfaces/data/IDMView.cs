/*
 * Declares a view: an IDMItem backed by an IUMLClass that sits in a schema, reports its database
 * id and accepts a database through a write-only property. It owns columns and triggers handled by
 * name. View dependencies are added by supplier name, table or view, fetched by name and removed
 * by instance. The query is held as a select clause and a where clause, with flags for updatable,
 * snapshot and distinct, a check option string, and a source identity and type.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for DMView.
    /// </summary>
    public interface IDMView: IDMItem 
    {
        IUMLClass IUMLClass
        {
            get ;
        }

        bool View
        {
            get;
        }

        IDMPackage Schema
        {
            get ;
        }

        string DatabaseId
        {
            get ;
        }

        IDMDatabase Database
        {
            set ;
        }

        IDMColumn[] Columns
        {
            get ;
        }

        IDMViewDependency[] ViewDependencies
        {
            get ;
        }

        IDMTrigger[] Triggers
        {
            get ;
        }

        string SourceName
        {
            get ;
        }

        IDMColumn getColumn (string columnName) ;

        IDMColumn addColumn (string columnName) ;

        bool removeColumn (string columnName) ;

        /// <summary>
        /// The three overloads take the supplier as a name, an IDMTable or an IDMView; the
        /// resulting IDMViewDependency reports which kind it has through TableSupplier and
        /// ViewSupplier.
        /// </summary>
        IDMViewDependency addViewDependency (string supplierName);

        IDMViewDependency addViewDependency (IDMTable supplierTable);

        IDMViewDependency addViewDependency (IDMView supplierView);

        IDMViewDependency getViewDependency (string viewDependencyName);

        bool removeViewDependency (IDMViewDependency viewDependency);

        IDMTrigger getTrigger (string TriggerName) ;

        IDMTrigger addTrigger (string TriggerName) ;

        bool removeTrigger (string TriggerName) ;

        string getSelectClause () ;

        bool setSelectClause (string selectClause) ;

        bool isUpdateable () ;

        bool setUpdateable (bool flag);

        string getCheckOption () ;

        bool setCheckOption (string checkOption) ;

        bool isSnapShot () ;

        bool setSnapShot (bool flag);

        string getWhereClause () ;

        bool setWhereClause (string whereClause) ;

        bool isDistinct () ;

        bool setDistinct (bool flag);

        IUniqueIdentity getSourceId () ;

        bool setSourceId (IUniqueIdentity uniqueIdentity) ;

        bool hasSourceId () ;

        string getSourceType () ;

        bool setSourceType (string sourceType) ;

        void setBaseTagValues () ;
    }
}
