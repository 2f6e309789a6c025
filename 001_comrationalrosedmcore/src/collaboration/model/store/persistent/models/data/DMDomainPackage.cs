using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
using System;
using System.Collections.Generic;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
    /// <summary>
    /// Wraps a UML package that holds domains and nested domain packages.
    /// </summary>
    public class DMDomainPackage : DMItem, IDMDomainPackage
    {
        public virtual IUMLPackage IUMLPackage => (IUMLPackage)UMLItem;

        public virtual IDMDomain[] Domains
        {
            get
            {
                List<IDMDomain> domanList = new List<IDMDomain>(10);
                IDMDomain domainItem;
                // Only classes tagged IsDomain are returned; other classes in the package are
                // skipped.
                foreach (IUMLClass umlClass in IUMLPackage.Classes)
                {
                    domainItem = new DMDomain(umlClass, m_factory, this);
                    if (domainItem.Domain)
                        domanList.Add(domainItem);
                }
                IDMDomain[] domanArray = new IDMDomain[domanList.Count];
                domanList.CopyTo(domanArray);
                return domanArray;
            }
        }

        public virtual IDMDomainPackage[] DomainPackages
        {
            get
            {
                // Every child package is wrapped, whether or not it is tagged as a domain package.
                IUMLPackage[] umlPackages = IUMLPackage.Packages;
                IDMDomainPackage[] dmPackages = new IDMDomainPackage[umlPackages.Length];

                for (int ndx = 0; ndx < umlPackages.Length; ndx++)
                    dmPackages[ndx] = new DMDomainPackage(umlPackages[ndx], m_factory);

                return dmPackages;
            }
        }

        // store the compnent factory
        public IUMLFactory m_factory = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public DMDomainPackage(IUMLItem anIUMLItem, IUMLFactory umlFactory) : base(anIUMLItem) => m_factory = umlFactory;

        /// <summary>
        /// Gets the dbms category that this category is for.
        /// </summary>
        public virtual String getDBMS()
        {
            string aTarget = getTagValue(Tags_Fields.DBMS);
            return aTarget;
        }

        /// <summary>
        /// Sets the dbms category that this category is for.
        /// </summary>
        public virtual bool setDBMS(String dbms) => setTagValue(Tags_Fields.DBMS, dbms);

        /// <summary>
        /// Get a domain from this domain package.
        /// </summary>
        public virtual IDMDomain getDomain(string domainName) =>
            new DMDomain(IUMLPackage.getClass(domainName), m_factory, this);

        /// <summary>
        /// Add a domain to this domain package.
        /// </summary>
        public virtual IDMDomain addDomain(string domainName)
        {
            // Creation happens under the tool's default language. Each domain gets one column
            // named after the domain, which DMDomain.DomainColumn later reads as its first
            // attribute.
            m_factory.pushDefaultLanguage(Constants_Fields.str_ToolName);
            IDMDomain newDomain = new DMDomain(IUMLPackage.addClass(domainName), m_factory);
            newDomain.Stereotype = Constants_Fields.stereotype_Domain;
            newDomain.addDomainColumn(newDomain.Name);
            newDomain.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
            newDomain.setTagValue(Tags_Fields.IsDomain, Constants_Fields.tv_TRUE);
            m_factory.popDefaultLanguage();
            m_factory.selectInBrowser(newDomain.IUMLClass);
            return newDomain;
        }

        /// <summary>
        /// Remove a domain from this domain package.
        /// </summary>
        public virtual bool removeDomain(string domainName) => IUMLPackage.removeClass(domainName);

        /// <summary>
        /// Remove a domain from a domain package via the domain's uniqueId.
        /// </summary>
        public virtual bool removeDomain(IUniqueIdentity identity)
        {
            // The item found by id is used for its name only; a null result throws before the
            // removal. The removal itself goes by name, so it affects the first class with that
            // name.
            IUMLItem domainToRemove = m_factory.findItemWithId(identity.Identifier);
            return removeDomain(domainToRemove.Name);
        }

        /// <summary>
        /// Get the DomainPackage within a DomainPackage.
        /// </summary>
        public virtual IDMDomainPackage getDomainPackage(string domainPackageName) =>
            new DMDomainPackage(IUMLPackage.getPackage(domainPackageName), m_factory);

        /// <summary>
        /// Add the DomainPackage within a DomainPackage.
        /// </summary>
        public virtual IDMDomainPackage addDomainPackage(string domainPackageName)
        {
            DMDomainPackage newDomainPackage = new DMDomainPackage(IUMLPackage.addPackage(domainPackageName), m_factory)
            {
                Stereotype = Constants_Fields.stereotype_DomainPackage
            };
            newDomainPackage.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
            newDomainPackage.setTagValue(Tags_Fields.IsDomainPackage, Constants_Fields.tv_TRUE);
            // Records the tool name in the dmDomainPackage tag alongside the two boolean markers.
            newDomainPackage.setTagValue(Tags_Fields.dmDomainPackage, Constants_Fields.str_ToolName);
            m_factory.selectInBrowser(newDomainPackage.IUMLPackage);
            return newDomainPackage;
        }

        /// <summary>
        /// Indicate whether this package contains domains.
        /// </summary>
        public virtual bool isDomainPackage() =>
            getTagValue(Tags_Fields.IsDomainPackage).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper());

        /// <summary>
        /// Remove the DomainPackage within a DomainPackage.
        /// </summary>
        public virtual bool removeDomainPackage(string domainPackageName) => IUMLPackage.removePackage(domainPackageName);
    }
}
