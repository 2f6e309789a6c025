namespace com.rational.rose.dm.core.collaboration.connectivity
{
	/// <summary>
	/// The database library's codes that ConnectivityFacade switches on. The connection types are
	/// the dbType values the readers pass: SQL Server 6.5 (6), 7.0 (7), 2000 MSDE (12) and any
	/// later version (14); Oracle 7 (8), 8 (9) and 9 (10); DB2 UDB (1); Sybase 12 (13). The schema rowset kinds are
	/// ADO's SchemaEnum numbers.
	/// </summary>
	public sealed class ADOConnection
	{
		public const int DB2UDB = 1;
		public const int SS70INTERNAL = 6;
		public const int SS70 = 7;
		public const int ORA80INTERNAL = 8;
		public const int ORA80 = 9;
		public const int ORA90 = 10;
		public const int SS70INPROCESSINTERNAL = 12;
		public const int SYBASE12 = 13;
		public const int SS70INPROCESS = 14;
		public const int USER_DSN = 100;
		public const int FILE_DSN = 101;
		public const int FOXPRO = 102;

		public const int CATALOGS = (int) ADODB.SchemaEnum.adSchemaCatalogs;
		public const int COLUMNS = (int) ADODB.SchemaEnum.adSchemaColumns;
		public const int TABLE_CONSTRAINTS = (int) ADODB.SchemaEnum.adSchemaTableConstraints;
		public const int DB_INDEX = (int) ADODB.SchemaEnum.adSchemaIndexes;
		public const int SCHEMATA = (int) ADODB.SchemaEnum.adSchemaSchemata;
		public const int TABLES = (int) ADODB.SchemaEnum.adSchemaTables;
		public const int VIEWS = (int) ADODB.SchemaEnum.adSchemaViews;
		public const int FOREIGN_KEY = (int) ADODB.SchemaEnum.adSchemaForeignKeys;
		public const int PRIMARY_KEY = (int) ADODB.SchemaEnum.adSchemaPrimaryKeys;

		private ADOConnection()
		{
		}
	}
}
