namespace com.rational.rose.dm.core.collaboration.model.core.identifier {
    /// <summary>
    /// This class encapsulates the unique identifier mechanism. The mechanism is based on three
    /// components, a counter object, identifier type prefixes and length constraints of identifer
    /// fields within a supported target database.
    /// (Please also refer to the Technical Specification for these concepts).<br/>
    /// <br/>
    /// In the absence of a target database being selected, for example during framework and mapper
    /// control flow processing, the length restriction business rule is relaxed. If the framework
    /// is directed to generate DDL against a target database, then the identifier generation algorithim
    /// needs to consider the length constraint imposed by the database target.<br/>
    /// </summary>
    /// <remarks>
    /// This is the default identifier factory provided for the DM environment.
    /// This class implements the algorithim stipulated in the Unique Identifier Creation Algorithim External
    /// Component Specification. It utilises the prefix and counter values to construct a unique value for a
    /// specfied DM component instance.
    /// </remarks>
    public abstract class IdentifierService
    {
        // The set of counters used to generate identifiers
        private IIdentifierCounter m_idCounter;

        // the prefix constants identifying each type of identifier
        private IIdentifierPrefix  m_idPrefix;

        //==============================================================================
        //
        // This class collaborates on a one way basis, with the calling classes through
        // an interface mechanism
        //
        //==============================================================================

        /// <summary>
        /// This property provides a firewall between the IdentifierService's prefix object
        /// and an object that wishes to interrogate the the prefix values.
        /// </summary>
        /// <value> Returns an IIdentifierPrefix instance.</value>
        public virtual IIdentifierPrefix IdentifierPrefix {
            // Callers get the same prefix object the service uses. It is created once in the
            // constructor and never replaced.
            get {
                return m_idPrefix;
            }
        }


        /// <summary>
        /// This constructor generates an IdentifierService instance
        /// </summary>
        /// <param name="counter">		instance of counter to use for id generation</param>
        internal IdentifierService(IIdentifierCounter counter) {
            this.m_idCounter = counter;
            // Each service builds its own prefix object, and the prefix is never reassigned. Only
            // the counter is supplied by the caller, so services that share a counter share its
            // numbering.
            this.m_idPrefix  = new IdentifierPrefix();
        }

        //==============================================================================
        //
        // The following methods support the unqiue identifier generation algorithim
        //
        //==============================================================================


        /// <summary>
        /// Generates the next database identifier
        /// </summary>
        /// <returns>string value of the database identifier</returns>
        public virtual string createDatabaseIdentifier() {    
            // The counter is read before it is incremented, so the first identifier of each kind
            // carries the counter's starting value and the next call gets the following one.
            // Swapping these two lines would skip the starting value. The same read-then-increment
            // order is used in every counter-based method below.
            string returnVal = m_idPrefix.DatabasePrefix + m_idCounter.DatabaseCounter;
            m_idCounter.incrementDatabaseCounter();
            return returnVal;
        }

        /// <summary>
        /// Generates the next domain package identifier
        /// </summary>
        /// <returns>string value of the domain package identifier</returns>
        public virtual string createDomainPackageIdentifier() {    
            string returnVal = m_idPrefix.DomainPackagePrefix + m_idCounter.DomainPackageCounter;
            m_idCounter.incrementDomainPackageCounter();				
            return returnVal;
        }

        /// <summary>
        /// Generates the next schema identifier identifier
        /// </summary>
        /// <returns>string value of the schema identifier</returns>
        public virtual string createSchemaIdentifier() {    
            string returnVal = m_idPrefix.SchemaPrefix + m_idCounter.SchemaCounter;
            m_idCounter.incrementSchemaCounter();	
            return returnVal;
        }

        /// <summary>
        /// Generates the next domain identifier
        /// </summary>
        /// <returns>string value of the domain identifier</returns>
        public virtual string createDomainIdentifier() {    
            string returnVal = m_idPrefix.DomainPrefix + m_idCounter.DomainCounter;
            m_idCounter.incrementDomainCounter();
            return returnVal;
        }

		
        /// <summary>
        /// Generates the next table identifier
        /// </summary>
        /// <returns>string value of the table identifier</returns>
        public virtual string createTableIdentifier() {    
            string returnVal = m_idPrefix.TablePrefix + m_idCounter.TableCounter;
            m_idCounter.incrementTableCounter();
            return returnVal;
        }

        /// <summary>
        /// Generates the next specific database constrained table identifier
        /// </summary>
        /// <param name="className">the class name to build the table identifier from</param>
        /// <param name="maxIdentifierLength">the specific database driven constraint on the table identifier</param>
        /// <returns>string value of the table identifier</returns>
        public virtual string createTableIdentifier(string className, int maxIdentifierLength) {

            // The limit covers the whole identifier, so the prefix length is taken off first. For
            // example, a limit of 18 and a 2-character prefix leave 16 characters for the class
            // name. If the limit is smaller than the prefix length, the result is negative and
            // Substring throws ArgumentOutOfRangeException. A null className throws at the Length
            // check.
            int constrainedLengthIncludingPrefix = maxIdentifierLength
                                                   - m_idPrefix.TablePrefix.Length;

            // Names that already fit are kept whole. Only longer ones are cut, and they are cut to
            // exactly the remaining room.
            if (className.Length > constrainedLengthIncludingPrefix) {
                className = className.Substring(0, constrainedLengthIncludingPrefix);
            }

            // No counter is added or incremented. The same class name therefore always gives the
            // same identifier. Two long names that share their first characters up to the cut give
            // the same identifier too, so uniqueness rests on the truncated names differing.
            string returnVal = m_idPrefix.TablePrefix + className;

            //eit-007 removed counter increment

            return returnVal;
        }


        /// <summary>
        /// Generates the next view identifier.
        /// </summary>
        /// <returns>string value of the view identifier</returns>
        public virtual string createViewIdentifier() {    
            string returnVal = m_idPrefix.ViewPrefix + m_idCounter.ViewCounter;
            m_idCounter.incrementViewCounter();
            return returnVal;
        }

        /// <summary>
        /// Generates the next specific database constrained table view name.
        /// </summary>
        /// <param name="viewName">the view name to build the view identifier from</param>
        /// <param name="maxIdentifierLength">the specific database driven constraint on the view identifier</param>
        /// <returns>string value of the view name</returns>
        public virtual string createViewIdentifier(string viewName, int maxIdentifierLength) {

            // This works the same way as the constrained table identifier, using the view prefix.
            // A limit below the prefix length makes Substring throw.
            int constrainedLengthIncludingPrefix = maxIdentifierLength
                                                   - m_idPrefix.ViewPrefix.Length;
            
            if (viewName.Length > constrainedLengthIncludingPrefix) {
                viewName = viewName.Substring(0, constrainedLengthIncludingPrefix);
            }

            // The identifier is built from the prefix and the name only. Repeated calls with the
            // same name and limit return the same string, and the view counter stays untouched.
            string returnVal = m_idPrefix.ViewPrefix + viewName;			

            //eit-007 removed counter increment

            return returnVal;
        }


		
        /// <summary>
        /// Generates the next join identifier
        /// </summary>
        /// <returns>string value of the join identifier</returns>
        public virtual string createJoinIdentifier() {    
            string returnVal = m_idPrefix.JoinPrefix + m_idCounter.JoinCounter;
            m_idCounter.incrementJoinCounter();			
            return returnVal;
        }
		
        /// <summary>
        /// Generates the next column identifier
        /// </summary>
        /// <returns>string value of the column identifier</returns>
        public virtual string createColumnIdentifier() {    
            string returnVal = m_idPrefix.ColumnPrefix + m_idCounter.ColumnCounter;			
            m_idCounter.incrementColumnCounter();			
            return returnVal;
        }
		
        /// <summary>
        /// Generates the next trigger identifier
        /// </summary>
        /// <returns>string value of the trigger identifier</returns>
        public virtual string createTriggerIdentifier(string tableName, int maxIdentifierLength) {    
			
            // eit-007 change - reduce length of id
            int constrainedLengthIncludingPrefix = maxIdentifierLength
                                                   - m_idPrefix.TriggerPrefix.Length - 3;

            // Three characters are held back from the limit for the counter that follows the name.
            // With a limit of 18 and a 2-character prefix, the name may keep 13 characters. A
            // 20-character name is cut to 13, and with counter 7 the result is 2 + 13 + 1 = 16
            // characters. The limit must be at least the prefix length plus 3, or Substring
            // throws.
            if (tableName.Length > constrainedLengthIncludingPrefix) {
                tableName = tableName.Substring(0, constrainedLengthIncludingPrefix);
            }
            
            // The counter makes triggers on the same table unique, even when their truncated names
            // match. The counter is appended as its decimal text.
            string returnVal = m_idPrefix.TriggerPrefix + tableName + m_idCounter.TriggerCounter;			
            // The counter is incremented on every call, whether or not the name was cut.
            m_idCounter.incrementTriggerCounter();
            return returnVal;
        }
		
        /// <summary>
        /// Generates the next constraint identifier
        /// </summary>
        /// <returns>string value of the constraint identifier</returns>
        public virtual string createConstraintIdentifier(string tableName, int maxIdentifierLength) {    
			
            // eit-007 change - reduce length of id
            int constrainedLengthIncludingPrefix = maxIdentifierLength
                                                   - m_idPrefix.ConstraintPrefix.Length - 3;



            // Three characters are held back for the counter, as in the trigger identifier. The
            // limit must be at least the constraint prefix length plus 3, and a null tableName
            // throws here.
            if (tableName.Length > constrainedLengthIncludingPrefix) {
                tableName = tableName.Substring(0, constrainedLengthIncludingPrefix);
            }
            
            // Constraints on one table differ only by the counter value at the end.
            string returnVal = m_idPrefix.ConstraintPrefix + tableName + m_idCounter.ConstraintCounter;
			

            m_idCounter.incrementConstraintCounter();
            return returnVal;
        }
		
        /// <summary>
        /// Generates the next primary key identifier
        /// </summary>
        /// <returns>string value of the primary key identifier</returns>
        public virtual string createPrimaryKeyIdentifier(string tableName, int maxIdentifierLength) {    
			
            // eit-007 change - reduce length of id
            int constrainedLengthIncludingPrefix = maxIdentifierLength
                                                   - m_idPrefix.PrimarykeyPrefix.Length - 3;

           

            // This is the same cut as for triggers and constraints, using the primary key prefix
            // and keeping 3 characters for the counter.
            if (tableName.Length > constrainedLengthIncludingPrefix) {
                tableName = tableName.Substring(0, constrainedLengthIncludingPrefix);
            }
			
            // The primary key counter is appended after the possibly shortened table name.
            string returnVal = m_idPrefix.PrimarykeyPrefix + tableName + m_idCounter.PrimaryKeyCounter;			
            m_idCounter.incrementPrimaryKeyCounter();			
            return returnVal;
        }
		
        /// <summary>
        /// Generates the next foreign key identifier
        /// </summary>
        /// <returns>string value of the foreign key identifier</returns>
        public virtual string createForeignKeyIdentifier(string tableName, int maxIdentifierLength) {    
			
            // eit-007 change - reduce length of id
            int constrainedLengthIncludingPrefix = maxIdentifierLength
                                                   - m_idPrefix.ForeignKeyPrefix.Length- 3;

           

            // This is the same cut, using the foreign key prefix, with 3 characters kept for the
            // counter. A table with several foreign keys gets one identifier per call, told apart
            // by the counter.
            if (tableName.Length > constrainedLengthIncludingPrefix) {
                tableName = tableName.Substring(0, constrainedLengthIncludingPrefix);
            }

            // The foreign key counter is appended after the possibly shortened table name.
            string returnVal = m_idPrefix.ForeignKeyPrefix + tableName + m_idCounter.ForeignKeyCounter;			
            m_idCounter.incrementForeignKeyCounter();
            return returnVal;
        }
		


        /// <summary>
        /// Generates the next package identifier for a collection of stored procedures
        /// </summary>
        /// <returns>string value of the stored procedure identifier</returns>
        public virtual string createStoredProcedurePackageIdentifier() {    
            // The prefix and counter are joined before the increment, as in the other
            // counter-based methods.
            string returnVal = m_idPrefix.StoredProcedurePackagePrefix 
                               + m_idCounter.StoredProcedurePackageCounter;

            m_idCounter.incrementStoredProcedurePackageCounter();
            return returnVal;
        }


        /// <summary>
        /// This method creates a stored procedure identifier based on the translation type
        /// and package name.
        /// </summary>
        public virtual string createStoredProcedureIdentifier(string storedProcedurePackageName, int maxIdentifierLength) {    
            
            // eit-007 change - reduce length of id
            int constrainedLengthIncludingPrefix = maxIdentifierLength
                                                   - m_idPrefix.StoredProcedurePrefix.Length - 3;



            // The package name is cut so that the prefix, the name and a counter of up to three
            // digits fit within the limit. The limit must be at least the prefix length plus 3, or
            // Substring throws.
            if (storedProcedurePackageName.Length > constrainedLengthIncludingPrefix) {
                storedProcedurePackageName = storedProcedurePackageName.Substring(0, constrainedLengthIncludingPrefix);
            }
            
            // The stored procedure counter tells apart procedures within one package, since they
            // all share the same shortened package name.
            string returnVal = m_idPrefix.StoredProcedurePrefix + storedProcedurePackageName + m_idCounter.StoredProcedureCounter;			
            m_idCounter.incrementStoredProcedureCounter();
            return returnVal;
        }


        /// <summary>
        /// This method creates a stored procedure parameter identifier.
        /// </summary>
        public virtual string createStoredProcedureParameterIdentifier(string storedProcedureName, int maxIdentifierLength) {    
            
            // Neither storedProcedureName nor maxIdentifierLength is used. The identifier is only
            // the prefix plus the counter, so a null name does not throw here.
            string returnVal = m_idPrefix.StoredProcedureParameterPrefix
                               + m_idCounter.StoredProcedureParameterCounter;			
            m_idCounter.incrementStoredProcedureParameterCounter();

            return returnVal;
        }

        /// <summary>
        /// This method creates a storage group identifier.
        /// </summary>
        public virtual string createTableSpaceIdentifier() {
            // The table space counter is read before it is incremented.
            string returnVal = m_idPrefix.TableSpacePrefix + m_idCounter.TableSpaceCounter;
            m_idCounter.incrementTableSpaceCounter();
            return returnVal;
        }

		
        /// <summary>
        /// This method creates a container identifier.
        /// </summary>
        public virtual string createContainerIdentifier() {
            // The container counter is read before it is incremented.
            string returnVal = m_idPrefix.ContainerPrefix + m_idCounter.ContainerCounter;
            m_idCounter.incrementContainerCounter();
            return returnVal;
        }
		
    }
}
