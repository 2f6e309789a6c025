/*
 * Builds a new database definition from a database type code: the IDatabase overload reads
 * DatabaseType and passes it to the sbyte overload, which switches on codes 0 through 12.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	
	public class DatabaseDefinitionFactory
	{
		/// <summary>
		/// A null database throws on reading DatabaseType before any lookup.
		/// </summary>
		public static IDatabaseDefinition getDatabaseDefinition(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
		{
			return getDatabaseDefinition(database.DatabaseType);
		}
		public static IDatabaseDefinition getDatabaseDefinition(System.SByte databaseType)
		{
			switch (databaseType)
			{
				
				case 0:  return new SQL92DatabaseDefinition();
				
				case 1:  return new DB25xDatabaseDefinition();
				
				case 2:  return new DB26xDatabaseDefinition();
				
				case 3:  return new DB2DatabaseDefinition();
				
				case 4:  return new DB2mvs5xDatabaseDefinition();
				
				case 5:  return new DB2mvsDatabaseDefinition();
				
				case 6:  return new SQLServer6xDatabaseDefinition();
				
				case 7:  return new SQLServer7xDatabaseDefinition();
				
				case 8:  return new SQLServerDatabaseDefinition();
				
				case 9:  return new Oracle7xDatabaseDefinition();
				
				// Code 10 has no return of its own and falls through, so codes 10 and 11 both
				// yield an OracleDatabaseDefinition.
				case 10:  
				
				case 11:  return new OracleDatabaseDefinition();
				
				case 12:  return new SybaseDatabaseDefinition();
				
				// Any code outside 0 to 12 gives null, so callers must check the result.
				default: 
					return null;
				
			}
		}
	}
}
