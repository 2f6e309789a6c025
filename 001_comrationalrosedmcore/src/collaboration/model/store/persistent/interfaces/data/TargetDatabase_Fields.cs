/*
 * Holds the names of target databases as string constants. Because each is const, its value is
 * compiled into every caller that uses it, so changing a value means rebuilding those callers.
 * Code that compares against these names relies on the exact spelling and spacing of each string.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for TargetDatabase.
	/// </summary>
	public struct TargetDatabase_Fields
    {
        public const string oracle73        = "Oracle 7.3";
        public const string oracle8         = "Oracle 8";
        public const string oracle8i        = "Oracle 8i";
        public const string oracle9i        = "Oracle 9i";
        public const string sqlServer65     = "SQL Server 6.5";
        public const string sqlServer70     = "SQL Server 7.0";
        public const string sqlServer2000   = "SQL Server 2000";
        public const string db2Udb52        = "DB2 UDB 5.2";
        public const string db2Udb61        = "DB2 UDB 6.1";
        public const string db2Udb70        = "DB2 UDB 7.0";
        public const string db2Os390v6      = "DB2 OS390 V6";
        public const string db2Os390v5      = "DB2 OS390 V5";
        public const string sybase12        = "Sybase Adaptive Server 12.x";
        public const string ansi            = "ANSI SQL";
    }
}
