using System;

namespace com.rational.rose.dm.core.collaboration.model.core.identifier
{
	
	/// <summary>  
	///  This interface specifies the behavior of the identifier management service.
    ///  </summary>
	public interface IIdentifierService
	{
		/// <summary>  Provides access to the maximum number of characters allowable within an identifier</summary>
		int MaxIdentifierLength
		{
			// Upper limit that validateIdentifier checks against. The overloads that take a length
			// let a caller use a different limit.
			get;
		}
		
		/// <summary>  Provides access to the identifier prefix</summary>
		IIdentifierPrefix IdentifierPrefix
		{
			// The prefixes used when building generated identifiers.
			get;
		}
		
		/// <summary>  Validates an identifier to ensure that it doesn't exceed the maximum number of allowable characters. </summary>
		bool  validateIdentifier(System.String identifier);
		
		/// <summary>  Creates a unique object model database component identifier </summary>
		System.String createDatabaseIdentifier();
		
		/// <summary>  Creates a unique object model domain package component identifier </summary>
		System.String createDomainPackageIdentifier();

		/// <summary>  Creates a unique object model schema component identifier </summary>
		System.String createSchemaIdentifier();

		/// <summary>  Creates a unique object model domain component identifier </summary>
		System.String createDomainIdentifier();

		/// <summary>  Creates a unique object model table component identifier </summary>
		System.String createTableIdentifier();
		
		/// <summary>  Creates a unique object model table component identifier from a class name</summary>
		System.String createTableIdentifier(System.String className, int maxIdentifierLength);
		
		/// <summary>  Creates a unique object model view component identifier </summary>
		System.String createViewIdentifier();
		
		/// <summary>  Creates a unique object model view component identifier from an existing view name </summary>
		System.String createViewIdentifier(System.String viewName, int maxIdentifierLength);
		
		/// <summary>  Creates a unique object model join component identifier </summary>
		System.String createJoinIdentifier();

		/// <summary>  Creates a unique object model column component identifier </summary>
		System.String createColumnIdentifier();

		/// <summary>  Creates a unique object model trigger component identifier </summary>
		System.String createTriggerIdentifier(System.String tableName);
		
		/// <summary>  Creates a unique object model trigger component identifier </summary>
		System.String createTriggerIdentifier(System.String tableName, int maxIdentifierLength);
		
		/// <summary>  Creates a unique object model constraint component identifier </summary>
		System.String createConstraintIdentifier(System.String tableName);
		
		/// <summary>  Creates a unique object model constraint component identifier </summary>
		System.String createConstraintIdentifier(System.String tableName, int maxIdentifierLength);
		
		/// <summary>  Creates a unique object model primary key identifier </summary>
		System.String createPrimaryKeyIdentifier(System.String tableName);
		
		/// <summary>  Creates a unique object model primary key identifier </summary>
		System.String createPrimaryKeyIdentifier(System.String tableName, int maxIdentifierLength);
		
		/// <summary>  Creates a unique object model foreign key identifier </summary>
		System.String createForeignKeyIdentifier(System.String tableName);
		
		/// <summary>  Creates a unique object model foreign key identifier </summary>
		System.String createForeignKeyIdentifier(System.String tableName, int maxIdentifierLength);
		
		/// <summary>
		/// Package identifiers need no parent name. Procedure identifiers take their package name,
		/// and parameter identifiers take their procedure name.
		/// </summary>
		System.String createStoredProcedurePackageIdentifier();
		
		System.String createStoredProcedureIdentifier(System.String storedProcedurePackageName);
		
		System.String createStoredProcedureParameterIdentifier(System.String storedProcedureName);
		
		/// <summary>
		/// Table space and container identifiers are built from their own prefix and counter only.
		/// </summary>
		System.String createTableSpaceIdentifier();
		
		System.String createContainerIdentifier();
	}
}
