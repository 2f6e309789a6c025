/*
 * Declares a domain package: an IDMItem that holds domains and nested domain packages. Both are
 * listed as arrays and handled one at a time by name through get, add and remove calls. It also
 * carries a DBMS name that is read and written as a string.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMDomainPackage.
	/// </summary>
	public interface IDMDomainPackage : IDMItem
	{
        IDMDomain[] Domains
        {
            get ;
        }
        
        IDMDomainPackage[] DomainPackages
        {
            get ;
        }
        
        string getDBMS () ;
        
        bool setDBMS (string dbms) ;
        
        IDMDomain getDomain (string domainName) ;
        
        IDMDomain addDomain (string domainName) ;
        
        bool removeDomain (string domainName) ;
        
        IDMDomainPackage getDomainPackage (string domainPackageName) ;
        
        IDMDomainPackage addDomainPackage (string domainPackageName) ;
        
        bool removeDomainPackage (string domainPackageName) ;
        
        /// <summary>
        /// Takes no argument, unlike IDMFactory.isDomainPackage, which tests any object passed to
        /// it.
        /// </summary>
        bool isDomainPackage () ;

	}
}
