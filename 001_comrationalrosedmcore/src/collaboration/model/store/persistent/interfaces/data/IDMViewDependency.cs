/*
 * Declares a view's dependency on a table or on another view: an IDMItem backed by an
 * IUMLDependency whose ClientView is an IDMView. The supplier is read through SupplierTable or
 * SupplierView, and TableSupplier and ViewSupplier tell which one applies. A source identity and
 * type can be set, read and tested.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for DMViewDependency.
    /// </summary>
    public interface IDMViewDependency : IDMItem
    { 
        IUMLDependency IUMLDependency
        {
            get ;
        }

        IDMView ClientView
        {
            get ;
        }

        IDMTable SupplierTable
        {
            get ;
        }

        IDMView SupplierView
        {
            get ;
        }

        bool TableSupplier
        {
            get ;
        }
        
        bool ViewSupplier
        {
            get ;
        }

        void setBaseTagValues () ;

        IUniqueIdentity getSourceId () ;

        bool setSourceId (IUniqueIdentity uniqueIdentity) ;

        bool hasSourceId () ;

        string getSourceType () ;

        bool setSourceType (string sourceType) ;
    }
}
