using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>
    /// Schema that owns tables, views, auxiliary tables and stored procedure packages. Its owning
    /// database may be null when the schema is orphaned.
    /// </summary>
    public interface ISchema : IAbstractDataModelElement
    {
	    //
        // Create reference to the immutable "schema" role played by this schema.  The database role is
        // optional so the immutable return value from the role can be null to indicate that a schema
        // is an orphan within the data model.
	    //
	    IDatabase OwningDatabase
	    {
	        // Null when the schema is an orphan with no database, so check before use.
	        get;
	    }


	    //
	    // Create reference to the immutable shortenNameMap property.
	    //
		NameHashMap ShortenNameMap
		{ get; }
		


	    //
	    // Create reference to the immutable codeNameMap property.
	    //
        NameHashMap CodeNameMap
        { get; }

        
        //
        // Query to add a table into the schema.
        //
	    ITable addTableLike( ITable table);


	    //
	    // Query to add a new table into the schema.
	    //
	    ITable addTable();


	    //
	    // Query to add a new table with the specified name into the schema.
	    //
	    ITable addTable( string tableName );


	    //
	    // Query to add a new table with the specified name and unique identity into the schema.
	    //
	    ITable addTable( string tableName, IUniqueIdentity uniqueIdentity );


	    //
	    // Query to add an auxiliary table into the schema.
	    //
	    IAUXTable addAuxTable( string auxtableName );


	    //
	    // Query to add an auxiliary table into the schema.
	    //
	    IAUXTable addAuxTable( string auxtableName, IUniqueIdentity uniqueIdentity );


	    //
	    // Query to add a view into the schema.
	    //
	    IView addViewLike( IView view );


	    //
	    // Query to add a new view into the schema and assign it a unique name.
	    //
	    IView addView();


	    //
	    // Query to add a new view with the specified name into the schema.
	    //
	    IView addView( string viewName );


	    //
	    // Query to add a new view with the specified name and unique identity into the schema.
	    //
	    IView addView( string viewName, IUniqueIdentity uniqueIdentity );


	    //
	    // Test to query the schema to determine if it currently includes a table with the
	    // specified name.  If the schema includes a table with the same name, then
	    // the method returns <code>true</code>.  Otherwise, the method returns
	    // false.
	    //
	    bool containsTable( string tableName );


	    //
	    // Test to query the schema to determine if it includes one or more tables then
	    // the method returns <code>true</code>.  Otherwise, the method returns false.
	    //
	    bool containsTables();


	    //
	    // Test to query the schema to determine if it currently includes a view with the
	    // specified name.  If the schema includes a view with the same name, then
	    // the method returns <code>true</code>.  Otherwise, the method returns
	    // false.
	    //
	    bool containsView( string viewName );


	    //
	    // Pass each candidate database that the schema can relocate to into the specified
	    // IDatabaseConsumer.
	    //
	    void enumerateCandidateDatabasesToRelocateTo( IDatabaseConsumer databaseConsumer );


	    //
	    // Pass each of the tables in the schema into the specified ITableConsumer.
	    //
	    void enumerateTables( ITableConsumer tableConsumer );


	    //
	    // Pass each of the views in the schema into the specified IViewConsumer.
	    //
	    void enumerateViews( IViewConsumer viewConsumer );


	    //
	    // Locate the element within this schema using a unique identity for the search.
	    //
	    IAbstractDataModelElement findLinked(IUniqueIdentity uniqueIdentity);


	    //
        // Query the schema to return a table with the same table name as the argument.  When the schema
        // does not include a table with the same name, then this method returns null.
	    //
	    ITable getTable(string tableName );


	    //
	    // Query the schema to return a view with the same view name as the argument.  When the schema does
	    // not participate with a view that has the same view name as the argument, then this method returns
	    // null.
	    //
	    IView getView(string viewName );


	    //
	    // Test to determine whether there are currently candidate relatable databases that the schema
	    // can relocate to based on its referential weighting.
	    //
	    bool hasCandidateDatabasesToRelocateTo();


	    //
	    // Query to relocate the data model definition for the schema from its current database to the
	    // alternate database's data model.
	    //
	    void relocateTo(IDatabase database, IStatus status);


	    //
	    // Query to remove this schema from its owning database.
	    //
	    void removeFromDatabase();


	    //
	    // Query to remove this table from the schema when it is served by a schema.
	    //
	    ITable removeTable(string tableName );


	    //
	    // Query the schema to remove the view with the same view name as the argument.
	    //
	    IView removeView(string viewName );


	    //
	    // Query to add a stored procedure package into the schema like the specified one.
	    //
	    IStoredProcedurePackage addStoredProcedurePackageLike( IStoredProcedurePackage storedProcedurePackage );


	    //
	    // Query to add a new stored procedure package into the schema and assign it a unique name.
	    //
	    IStoredProcedurePackage addStoredProcedurePackage();


	    //
	    // Query to add a new stored procedure package with the specified name into the schema.
	    //
	    IStoredProcedurePackage addStoredProcedurePackage( string storedProcedurePackageName );


	    //
	    // Query to add a new stored procedure package with the specified name and unique identity into the schema.
	    //
	    IStoredProcedurePackage addStoredProcedurePackage( string storedProcedurePackageName, IUniqueIdentity uniqueIdentity );


	    //
	    // Query the schema to return the stored procedure package with the specified name, or null.
	    //
	    IStoredProcedurePackage getStoredProcedurePackage( string storedProcedurePackageName );


	    //
	    // Query the schema to remove the stored procedure package with the specified name.
	    //
	    IStoredProcedurePackage removeStoredProcedurePackage( string storedProcedurePackageName );


	    //
	    // Test to query the schema to determine if it includes a stored procedure package with the
	    // specified name.
	    //
	    bool containsStoredProcedurePackage( string storedProcedurePackageName );


	    //
	    // Test to query the schema to determine if it includes one or more stored procedure packages.
	    //
	    bool containsStoredProcedurePackages();


	    //
	    // Pass each of the stored procedure packages in the schema into the specified
	    // IStoredProcedurePackageConsumer.
	    //
	    void enumerateStoredProcedurePackages( IStoredProcedurePackageConsumer storedProcedurePackageConsumer );


	    //
	    // Query to add a new stored procedure into the schema.
	    //
	    IStoredProcedure addStoredProcedure();
	}

}
