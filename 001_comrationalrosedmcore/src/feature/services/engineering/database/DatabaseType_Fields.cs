namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// SQL Server reader codes: the version codes SS70Graph hands to SS70DatabaseService (6.5 = 6,
	/// 7.0 = 7, 2000 = 12, any later = 14; 7, 12 and 14 take the 7.0 reader), and the domain
	/// package DBMS index of SQL Server.
	/// </summary>
	public struct DatabaseType_Fields
	{
		public const int DB_T_SYBASE_SQLSERVER = 0;
		public const int DB_T_SYBASE_SQLSERVER_6_5 = 6;
		public const int DB_T_SYBASE_SQLSERVER_7_0 = 7;
		public const int DB_T_SYBASE_SQLSERVER_2000 = 12;
		public const int DB_T_SYBASE_SQLSERVER_ANY = 14;
	}
}
