/*
 * Declares a link from a database to a tablespace: an IDMItem backed by an IUMLModuleDependency
 * whose Client is an IDMDatabase and whose Supplier is an IDMTableSpace. A source identity and
 * type can be set, read and tested.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for IDMTableSpaceDependency.
    /// </summary>
    public interface IDMTableSpaceDependency : IDMItem
    { 
        IUMLModuleDependency IUMLModuleDependency
        {
            get ;
        }

        IDMDatabase Client
        {
            get ;
        }

        IDMTableSpace Supplier
        {
            get ;
        }

        bool TableSpaceDependency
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
