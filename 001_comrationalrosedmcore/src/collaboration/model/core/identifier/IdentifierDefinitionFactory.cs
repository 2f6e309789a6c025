using System;

namespace com.rational.rose.dm.core.collaboration.model.core.identifier
{
	/// <summary>
	/// Creates the identifier service of a category of target database. All services built on
	/// one counter draw their numbers from it.
	/// </summary>
	public class IdentifierDefinitionFactory
	{
		/// <summary>
		/// The categories of target database, as the database types map onto them.
		/// </summary>
		public class DatabaseCategory
		{
			public const int DB2 = 0;
			public const int DB2OS390 = 1;
			public const int SQL92 = 2;
			public const int SQLSERVER6 = 3;
			public const int SQLSERVER = 4;
			public const int ORACLE = 5;
			public const int SYBASE = 6;
			public const int DEFAULT = SQL92;
		}
		
		public static IIdentifierService createIdentifierDefinition(int databaseCategory, IIdentifierCounter identifierCounter)
		{
			switch (databaseCategory)
			{
				
				case DatabaseCategory.DB2: 
				case DatabaseCategory.DB2OS390: 
				case DatabaseCategory.SQL92:  return new DatabaseIdentifierService(identifierCounter, 18);
				
				case DatabaseCategory.SQLSERVER6: 
				case DatabaseCategory.ORACLE: 
				case DatabaseCategory.SYBASE:  return new DatabaseIdentifierService(identifierCounter, 30);
				
				case DatabaseCategory.SQLSERVER:  return new DatabaseIdentifierService(identifierCounter, 128);
				
				default: 
					return createDefaultIdentifierDefinition(identifierCounter);
				
			}
		}
		
		public static IIdentifierService createDefaultIdentifierDefinition(IIdentifierCounter identifierCounter)
		{
			return createIdentifierDefinition(DatabaseCategory.DEFAULT, identifierCounter);
		}
	}
}
