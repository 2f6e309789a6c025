/*
 * Display strings for database systems; field names differ from the values, so db2_mvs carries DB2
 * OS390 and sql92 carries SQL 92, with mixed case and spaces.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct DBMSType_Fields
	{
		public static readonly string sqlserver = "SQL Server";
		public static readonly string oracle = "ORACLE";
		public static readonly string db2 = "DB2";
		public static readonly string db2_mvs = "DB2 OS390";
		public static readonly string sql92 = "SQL 92";
		public static readonly string sybase = "SYBASE";
	}
}
