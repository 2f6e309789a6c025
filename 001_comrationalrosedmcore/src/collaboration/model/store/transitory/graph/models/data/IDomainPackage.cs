using com.rational.rose.dm.core.collaboration.model.core.data.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Domain package contract. A domain is built for a single DBMS or for the full set, so DBMS
	/// reads back as one value only. The DatabaseDefinition and DatabaseDataTypeResolver reads
	/// return null on error and report it through the CommandState, so callers must check both.
	/// </summary>
	public interface IDomainPackage : IAbstractDataModelElement, IDataModelVisitorAcceptor
	{
	    //
	    // Create the DBMS property specifier that uses a parenthesized list of the DBMS literals.  Note
	    // that a domain can be constructed only for a single DBMS or for the full set.  Therefore, there
	    // is no support for querying the collection of DBMSs.  The property is only queryable to obtain
	    // the single DBMS to which the domain is constructed.  Attempts by an application the query a
	    // domain while constructed for more that a single DBMS will expose the name of the DBMS with some
	    // unspecified precedence.  The property may be queried only from within the context of a read
	    // protection transaction.  The CommandState will be set with the integer error code
	    // DataModelConstants.DM_NAME_NOT_QUERYABLE when the name is not supported by the target DBMS; in such
	    // circumstances, the integer -1 will be returned from the DBMS property specifier to provide
	    // flexibility when the signature of the method is actually used with an empty context, such as when
	    // the mutator is being used.
	    //
	    sbyte DBMS
	    {
	        // May be read only inside a read protection transaction. When the name is not
	        // queryable for the target DBMS, this returns -1 and sets the CommandState rather than
	        // throwing.
	        get;
	        // Narrows the domain to one DBMS, so later reads report that value.
	        set;
        }

	    //
	    // Create the databaseDefinition property specifier that is immutable.  The property is queryable
	    // at any time but requires a ReadProtectionTransaction to query the property otherwise an unchecked
	    // RepositoryException is thrown to indicate that the caller has not followed the proper protocol.
        // Since the context statics cannot return both a database definition and an error, the return is
        // null if an error occurs and the CommandState is set to indicate the error for this option.
	    //
	    IDatabaseDefinition DatabaseDefinition
	    {
	        // A null result means an error that is recorded in the CommandState, not an absent
	        // definition.
	        get;
        }


	    //
	    // Create the idatabaseDataTypeResolver property specifier that is immutable.  The property is queryable
	    // at any time but requires a ReadProtectionTransaction to query the property otherwise an unchecked
	    // RepositoryException is thrown to indicate that the caller has not followed the proper protocol.
        // Since the context statics cannot return both a database data resolver and an error, the return is
        // null if an error occurs and the CommandState is set to indicate the error for this option.
	    //
	    IDatabaseDataTypeResolver DatabaseDataTypeResolver
	    {
	        // As with DatabaseDefinition, a null result signals an error recorded in the
	        // CommandState.
	        get;
        }
       

	    //
	    // Query the domain package to add a new <code>IDomain</code> into the <code>domains</code>
        // role with a synthesized unique name within the context of the domain package.
	    //
	    IDomain addDomain();


	    //
        // Query the domain package to add a new <code>IDomain</code> with the specified domain name
        // into the <code>domains</code> role.  The method guarantees that a domain with the same name
        // is not defined for the role.  Furthermore, the method guarantees that a new domain with a
        // unique identity is added into the domain package.
	    //
	    IDomain addDomain(string domainName);


	    //
        // Query the domain package to add a new <code>IDomain</code> with the specified domain name and
        // using the unique identity into the <code>domains</code> role.  The method guarantees that a
        // domain with the same name is not defined for the role.  The method also throws a
        // <code>UniqueIdentityInUseException</code> exception when another domain with the unique
        // identity is already assigned to the domain package.
	    //
	    IDomain addDomain(string domainName, IUniqueIdentity uniqueIdentity);

	    //
        // Query the domain package to add a new <code>IDomain</code> (which is defined by copy -- the
        // target domain assumes the characteristics of the domain bound to the source iterface) into the
        // <code>domains</code> role with a name identical to that of the source <code>domain</code>
        // argument.  The method guarantees that a domain with the same name as the source <code>domain</code>
        // argument is not defined for the role.  The method also throws a <code>UniqueIdentityInUseException</code>
        // exception when another domain with the unique identity is already assigned to the domain package.
	    //
	    IDomain addDomainLike(IDomain domain);


	    //
        // Test to query the domain package to determine if a domain with the specified domain name
        // participates in the <code>domains</code> role with this domain package.  If the domain package
        // includes a domain with the same name, then the method returns <code>true</code>.  Otherwise,
        // the method returns false.
	    //
	    bool containsDomain(string domainName);


	    //
        // Test to query the domain package to determine if one or more domains participates in the
        // <code>domains</code> role with this domain package.  If the domain package includes one or
        // more domains then return <code>true</code>.  Otherwise, if no domains are in the role for
        // the domain package, then the method returns false.
	    //
	    bool containsDomains();


	    //
        // Pass the <code>IDomain</code> participating within the <code>IDomainPackage</code>'s
        // <code>domains</code> role into the <code>IDomainConsumer</code> specified.  This method
        // throws a <code>NullPointerException</code> exception when the <code>domainConsumer</code>
        // argument is null.
	    //
	    void enumerateDomains(IDomainConsumer domainConsumer);


	    //
        // Query to determine if a check constraint with the specified check constraint name has been
        // deposited within this domain package.
	    //
        bool containsCheckConstraint(string checkConstraintName);


        //
        // Query this domain package to return an <code>IDomain</code> from the domains role that has the
        // same domain name as the argument <code>domainName</code>.  When the domain package does not
        // participate with an <code>IDomain</code> that has the same domain name as the argument
        // <code>domainName</code>, then this method returns null.
        //
        IDomain getDomain(string domainName);


	    //
	    // Remove this domain package from the data model.
	    //
	    void removeFromDataModel();


	    //
	    // Remove the specified domain name from the domains role.
	    //
        IDomain removeDomain(string domainName);


	    //
        // Query the DBMS name that is associated with this domain package.  This method throws a
        // NullPointerException exception when the DBMSType argument is null.
	    //
        string queryDBMSName(sbyte DBMSType);


        //
        // Query the supported DBMS names from the data models running within this context.
        //
        string[] querySupportedDBMSNames();
        

	    //
	    // Query the supportsDeferrable property to determine if the constraints that are attached to
	    // domains can support the Deferrable specification.  For example, a data model for the AP400
        // does not support mutators related to the Deferrable specification; therefore, this query
        // returns false.
	    //
	    bool querySupportsDeferrable();
	}
}
