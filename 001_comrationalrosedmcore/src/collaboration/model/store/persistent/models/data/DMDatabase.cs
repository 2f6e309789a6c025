using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
using System;
using System.Collections.Generic;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
    /// <summary>
    /// Wraps a UML component as a database. Settings live as tagged values, except the user ID and
    /// password, which are held only in this instance's fields after setLocation masks them.
    /// </summary>
    public class DMDatabase : DMItem, IDMDatabase
    {
        public virtual IUMLComponent IUMLComponent => (IUMLComponent)UMLItem;

        public virtual IDMPackage[] Schemas
        {
            get
            {
                // Schemas are not children of the database; they are all packages under the root
                // schema package, filtered by the database id each one records.
                string databaseUniqueId = IUMLComponent.UniqueId;
                IUMLPackage rootPackage = m_factory.RootPackage;
                IUMLPackage databasePackage = rootPackage.getPackage(Constants_Fields.str_RootSchemaName);
                IUMLPackage[] subPackages = databasePackage.Packages;
                List<IDMPackage> packageList = new List<IDMPackage>(10);

                DMPackage schemaPackage = null;
                for (int ndx = 0; ndx < subPackages.Length; ndx++)
                {
                    schemaPackage = new DMPackage(subPackages[ndx], m_factory);
                    // The id comparison ignores case, so a stored id that differs from the
                    // component's UniqueId only in letter case still matches.
                    if (schemaPackage.getDatabaseId().ToUpper().Equals(databaseUniqueId.ToUpper()))
                        packageList.Add(schemaPackage);
                }
                // Returns an empty array, never null, when no package names this database.
                IDMPackage[] schemas = new IDMPackage[packageList.Count];
                packageList.CopyTo(schemas);
                return schemas;
            }
        }

        public virtual string DMToolName
        {
            set => IUMLComponent.ToolName = value;
        }

        public virtual bool Controlled => IUMLComponent.Controlled;

        public virtual bool Loaded => IUMLComponent.Loaded;

        public virtual bool Locked => IUMLComponent.Locked;

        public virtual bool Modifiable => IUMLComponent.Modifiable;

        public virtual IDMTableSpace TableSpace
        {
            get
            {
                // The first dependency flagged as a tablespace dependency wins; any later ones are
                // ignored.
                IDMTableSpaceDependency[] dms = TableSpaceDependencies;

                for (int ndx = 0; ndx < dms.Length; ndx++)
                    if (dms[ndx].TableSpaceDependency)
                        return dms[ndx].Supplier;
                // With no such dependency a wrapper around null is returned instead of null, so
                // callers always get an object back.
                return new DMTableSpace(null, m_factory);
            }
        }

        public virtual IDMTableSpaceDependency[] TableSpaceDependencies
        {
            get
            {
                IUMLModuleDependency[] dms = IUMLComponent.ModuleDependencies;
                IDMTableSpaceDependency[] tsDms = new IDMTableSpaceDependency[dms.Length];

                for (int ndx = 0; ndx < dms.Length; ndx++)
                    tsDms[ndx] = new DMTableSpaceDependency(dms[ndx], m_factory);

                return tsDms;
            }
        }

        public virtual string BufferPool
        {
            get => getTagValue(Tags_Fields.BufferPool);

            set => setTagValue(Tags_Fields.BufferPool, value);
        }

        public virtual string IndexBP
        {
            get => getTagValue(Tags_Fields.IndexBP);

            set => setTagValue(Tags_Fields.IndexBP, value);
        }

        public virtual string AsClause
        {
            get => getTagValue(Tags_Fields.AsClause);

            set => setTagValue(Tags_Fields.AsClause, value);
        }

        public virtual string StoGroup
        {
            get => getTagValue(Tags_Fields.StoGroup);

            set => setTagValue(Tags_Fields.StoGroup, value);
        }

        /// <summary>
        /// Return true if a CREATE STOGROUP statement has been 
        /// explicitly defined for this database (by the databasemanager),
        /// and false if the stogroup refers to a SYSTEM DEFAULT.
        /// </summary>
        public virtual bool CreateSteExist
        {
            get
            {
                TagValue tmpTagValue = new TagValue();
                // Reads the flag through TagValue.tagToBoolean, the same conversion used for the
                // other boolean tags, so setter and getter agree on tv_TRUE and tv_FALSE.
                return tmpTagValue.tagToBoolean(getTagValue(Tags_Fields.IsCreateExplicit));
            }

            set
            {
                if (value) setTagValue(Tags_Fields.IsCreateExplicit, Constants_Fields.tv_TRUE);
                else
                    setTagValue(Tags_Fields.IsCreateExplicit, Constants_Fields.tv_FALSE);
            }
        }

        public IUMLFactory m_factory = null;
        /// <summary>
        /// Real password and user ID cut out of the last location passed to setLocation. They are
        /// kept only in memory, so a new instance starts empty and getLocation then returns the
        /// masked string unchanged.
        /// </summary>
        private string password = "";
        private string userId = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public DMDatabase(IUMLItem anIUMLItem, IUMLFactory umlFactory) : base(anIUMLItem) => m_factory = umlFactory;

        /// <summary>
        /// Get whether this database is a database.
        /// </summary>
        public virtual bool isDatabase()
        {
            TagValue tmpTagValue = new TagValue();
            return tmpTagValue.tagToBoolean(getTagValue(Tags_Fields.IsDatabase));
        }

        /// <summary>
        /// Set whether this database is a database.
        /// </summary>
        public virtual bool setDatabase(bool flag)
        {
            bool toReturn;
            if (flag) toReturn = setTagValue(Tags_Fields.IsDatabase, Constants_Fields.tv_TRUE);
            else
                toReturn = setTagValue(Tags_Fields.IsDatabase, Constants_Fields.tv_FALSE);
            return toReturn;
        }

        /// <summary>
        /// Get the target database id that this database represents.
        /// </summary>
        public virtual string getTargetDatabase() => getTagValue(Tags_Fields.TargetDatabase);

        /// <summary>
        /// Set the target database id that this database represents.
        /// </summary>
        public virtual bool setTargetDatabase(string targetDatabase) => setTagValue(Tags_Fields.TargetDatabase, targetDatabase);

        /// <summary>
        /// Get the location of the database. The location is a string
        /// that is useful to the DBMS in locating the database.
        /// </summary>
        public virtual string getLocation()
        {
            // When nothing was remembered the stored tag is returned as is, including any "******"
            // placeholders.
            if (password.ToUpper().Equals(("").ToUpper()) && userId.ToUpper().Equals(("").ToUpper()))
            {
                return getTagValue(Tags_Fields.Location);
            }
            else
            {

                // Get location and replace placeholder with real ID and Password
                // need if for Sybase (simple if like Oracle)

                // get variables
                string userIdPlaceHolder = "******";
                // Example: stored "User ID=******;Password=******;Server=x" with userId "bob" and
                // password "pw" becomes "User ID=bob;Password=pw;Server=x".
                string locationString = "";
                string passwordTag = "Password=";
                string userIdTag = "User ID=";

                // get location (either with userIdPlaceHolder and passwordPlaceHolder or without)

                string tmpLocationString = getTagValue(Tags_Fields.Location);
                locationString = tmpLocationString;
                int indexOf;
                indexOf = tmpLocationString.IndexOf(userIdTag);

                // replace userIdPlaceHolder if needed
                if (indexOf != -1)
                {
                    // A value is substituted only when the text right after the tag starts with
                    // the placeholder, so a location saved with a literal value keeps that value.
                    string returnLocationString = tmpLocationString.Substring(indexOf + userIdTag.Length);
                    if (!userId.Equals("") && returnLocationString.StartsWith(userIdPlaceHolder))
                        locationString = tmpLocationString.Substring(0, indexOf + userIdTag.Length) + userId +
                                         returnLocationString.Substring(userIdPlaceHolder.Length);
                }

                // replace passwordPlaceHolder if needed
                indexOf = locationString.IndexOf(passwordTag);
                // The password is searched for in the string after the user ID substitution, so
                // both replacements apply to one result.
                if (indexOf != -1)
                {
                    string newString = locationString.Substring(indexOf + passwordTag.Length);
                    if (!password.Equals("") && newString.StartsWith(userIdPlaceHolder))
                    {
                        tmpLocationString = locationString.Substring(0, indexOf + passwordTag.Length) + password +
                                            newString.Substring(userIdPlaceHolder.Length);
                        locationString = tmpLocationString;
                    }
                }

                return locationString;
            }
        }

        /// <summary>
        /// Set the location of the database as a string. The location is a 
        /// string that is useful to the DBMS in locating the database.
        /// <p>
        /// This code is used to filter out user name and passwords based Sybase
        /// or DB2. It replaces user name and password for remembering
        /// the next time. Then it uses user name and password 
        /// to possible override the user name and password if the strings are not empty
        /// </p>
        /// </summary>
        public virtual bool setLocation(string location)
        {
            //need if for Sybase and DB2

            // ensure confidentiality of database password.
            string userIdPlaceHolder = "******";
            string passwordTag = "Password=";
            string userIdTag = "User ID=";
            int indexOf = -1;
            int semicolonIndexOf = -1;

            // The password is looked for only when "User ID=" is present; a location holding only
            // "Password=" is stored unmasked and the remembered values are cleared.
            if ((indexOf = location.IndexOf(userIdTag)) != -1)
            {
                string firstPartOfString = location.Substring(0, indexOf + userIdTag.Length);
                string secondPartOfString = location.Substring(indexOf + userIdTag.Length);

                // Tags match case-sensitively and only on the exact forms "User ID=" and
                // "Password=". The value ends at the next ';', or runs to the end of the string.
                semicolonIndexOf = secondPartOfString.IndexOf(';');
                // if a semicolon is next, then take everything before it as userId 
                // and append a "******"
                if (semicolonIndexOf != -1)
                {
                    userId = secondPartOfString.Substring(0, semicolonIndexOf);
                    // Example: "User ID=bob;Password=pw;Server=x" stores userId "bob" and becomes
                    // "User ID=******;Password=pw;Server=x".
                    firstPartOfString += userIdPlaceHolder;
                    firstPartOfString += secondPartOfString.Substring(semicolonIndexOf);
                }
                else
                {
                    // if there is no semicolon, then all the rest is the userId
                    // and append a "******"
                    userId = secondPartOfString;
                    firstPartOfString += userIdPlaceHolder;
                }

                // This search runs on the string that already has its user ID masked, so the
                // earlier replacement does not shift where the password is found.
                if ((indexOf = firstPartOfString.IndexOf(passwordTag)) != -1)
                {
                    string returnString = firstPartOfString.Substring(0, indexOf + passwordTag.Length);
                    secondPartOfString = firstPartOfString.Substring(indexOf + passwordTag.Length);
                    semicolonIndexOf = secondPartOfString.IndexOf(';');
                    // if a semicolon is next, then take everything before it as the password
                    //  and append a userIdPlaceHolder
                    if (semicolonIndexOf != -1)
                    {
                        // Continuing the example, password "pw" is remembered and the tag is saved
                        // as "User ID=******;Password=******;Server=x".
                        password = secondPartOfString.Substring(0, semicolonIndexOf);
                        returnString += userIdPlaceHolder;
                        returnString += secondPartOfString.Substring(semicolonIndexOf);
                    }
                    else
                    {
                        // since there is no semicolon, then all the rest is the password and 
                        // append a userIdPlaceHolder
                        password = secondPartOfString;
                        returnString += userIdPlaceHolder;
                    }
                    firstPartOfString = returnString;
                }

                // now set tag value with new, filtered password
                bool returnBool = setTagValue(Tags_Fields.Location, firstPartOfString);
                return returnBool;
            }
            else
            {
                // no user id in the location, so forget any remembered password and user id
                password = "";
                // Clearing both values makes a later getLocation return the stored tag untouched.
                userId = "";

                return setTagValue(Tags_Fields.Location, location);
            }
        }


        /// <summary>
        /// Set a collection of tag values on a database.
        /// </summary>
        public virtual void setBaseTagValues()
        {
            // Marks the element as a data-modeling item and as a database; the other wrappers
            // check these tags when they recognise elements.
            setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
            setTagValue(Tags_Fields.IsDatabase, Constants_Fields.tv_TRUE);
        }

        /// <summary>
        /// Add a TableSpace to this Database.
        /// </summary>
        public virtual IDMTableSpace addTableSpace(string tableSpaceName)
        {
            // The default language is pushed before the component is created and popped after its
            // tags are set, so the new tablespace is created under the tool's language. If an
            // exception is thrown in between, the pop is skipped.
            m_factory.pushDefaultLanguage(Constants_Fields.str_ToolName);
            IDMTableSpace newTableSpace = new DMTableSpace(m_factory.addComponent(IUMLComponent, tableSpaceName),
                m_factory);
            newTableSpace.setBaseTagValues();
            m_factory.popDefaultLanguage();
            m_factory.selectInBrowser(newTableSpace.IUMLComponent);
            return newTableSpace;
        }

        /// <summary>
        /// Add a TableSpaceDependency to this Database.
        /// </summary>
        public virtual IDMTableSpaceDependency addTableSpaceDependency(IDMTableSpace supplier)
        {
            DMTableSpaceDependency newTableSpaceDependency = new DMTableSpaceDependency(
                IUMLComponent.addModuleDependency(supplier.IUMLComponent), m_factory);
            newTableSpaceDependency.setBaseTagValues();
            // Once the dependency exists, the database component is moved relative to the supplier
            // tablespace.
            m_factory.relocateComponent(IUMLComponent, supplier.IUMLComponent);
            return newTableSpaceDependency;
        }

        /// <summary>
        /// Get a TableSpaceDependency from this Database.
        /// </summary>
        public virtual IDMTableSpaceDependency getTableSpaceDependency(string dependencyName) =>
            new DMTableSpaceDependency(IUMLComponent.getModuleDependency(dependencyName), m_factory);

        /// <summary>
        /// Remove a TableSpaceDependency from this Database.
        /// </summary>
        public virtual bool removeTableSpaceDependency(IDMTableSpaceDependency dependency) =>
            IUMLComponent.removeModuleDependency(dependency.IUMLModuleDependency.UniqueId);

        public virtual void setEncoding(string encoding)
        {
            setTagValue(Tags_Fields.Encoding, encoding);
        }

        public virtual string getEncoding()
        {
            return getTagValue(Tags_Fields.Encoding);
        }
    }
}
