/*
 * Declares a stored procedure package: an IDMItem backed by an IUMLUtilityClass that sits in a
 * schema, exposes its database id and accepts a database through a write-only property. It holds
 * stored procedures managed by name. It also has flags for whether it is a package and whether the
 * package and its body are wrapped, each changed through a bool-returning setter.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMStoreProcedurePackage.
	/// </summary>
	public interface IDMStoredProcedurePackage : IDMItem
	{ 
        IUMLUtilityClass IUMLUtilityClass
        {
            get ;
        }

        string DatabaseId
        {
            get ;
        }

        /// <summary>
        /// Write-only: the database is assigned here, but the interface only offers it back as the
        /// DatabaseId string.
        /// </summary>
        IDMDatabase Database
        {
            set ;
        }

        IDMPackage Schema
        {
            get ;
        }

        IDMStoredProcedure[] StoredProcedures
        {
            get ;
        }

        bool Package
        {
            get ;
        }

        bool StoredProcedurePackage
        {
            get ;
        }
        bool IsPackageWrapped
        {
            get ;
        }
        bool IsPackageBodyWrapped
        {
            get ;
        }

        IDMStoredProcedure getStoredProcedure (string StoredProcedureName);

        IDMStoredProcedure addStoredProcedure (string StoredProcedureName);

        bool removeStoredProcedure (string StoredProcedureName);

        bool setAsPackage (bool isPackage);

        bool setIsPackageWrapped (bool isPackage);

        bool setIsPackageBodyWrapped (bool isPackage);

        void setBaseTagValues () ;
	}
}
