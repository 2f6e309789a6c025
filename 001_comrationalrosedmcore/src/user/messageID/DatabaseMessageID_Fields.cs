/*
 * Integer message codes for database work, numbered 1 through 52 with no gaps or repeats, held as
 * static readonly fields of a struct with no instance members. The numbers overlap those of the
 * other message ID structs, which also start at 1, so a code means something only together with
 * the struct it came from.
 */
namespace com.rational.rose.dm.core.user.messageID
{
	public struct DatabaseMessageID_Fields
	{
		/// <summary>
		/// Because these are static readonly rather than const, they are not compile-time constants
		/// and cannot appear as switch case labels; compare them with == instead.
		/// </summary>
		public static readonly int DB_NO_INITIAL_CATALOG = 1;
		public static readonly int DB_ERR_CONNECTION_FAIL = 2;
		public static readonly int DB_ERR_CONNECTION_INV_UID_PWD = 3;
		public static readonly int DB_ERR_ADO_CURSOR_NO_RECORD = 4;
		public static readonly int DB_ERR_ADO_CURSOR_BOF = 5;
		public static readonly int DB_ERR_ADO_CURSOR_EOF = 6;
		public static readonly int DB_ERR_ADO_SQL_COMMAND_FAILED = 7;
		public static readonly int DB_ERR_ODBC_DSN_NOTSET = 8;
		public static readonly int DB_ERR_CONNECTION_DB_NOT_SUP = 9;
		public static readonly int DB_ERR_CONNECTION_DB_NO_TABLE = 10;
		public static readonly int DB_ERR_CONNECTION_NOT_INITIALIZED = 11;
		public static readonly int DB_ERR_DRIVER_DOES_NOT_SUPPORT_CLOB = 12;
		public static readonly int DB_ERR_SPROC_PARSE_ERROR = 13;
		public static readonly int DB_ERR_TRIGGER_PARSE_ERROR = 14;
		public static readonly int DB_ERR_VIEW_PARSE_ERROR = 15;
		public static readonly int DB_ERR_NO_USER_DEFINED_TABLE_IN_SCHEMA = 16;
		public static readonly int DB_ERR_ORACLE_PACKAGE_PARSE_ERROR = 17;
		/// <summary>
		/// Codes from 18 onward carry the DB_REVERSE_ENG prefix, except 51 and 52, which return to
		/// DB_ERR, so the prefix does not follow the numeric order.
		/// </summary>
		public static readonly int DB_REVERSE_ENG_COMPLETED = 18;
		public static readonly int DB_REVERSE_ENG_DB_UPDATE_ROSE = 19;
		public static readonly int DB_REVERSE_ENG_DB_GET_SCHEMA = 20;
		public static readonly int DB_REVERSE_ENG_DB_CONNECTING = 21;
		public static readonly int DB_REVERSE_ENG_DB_ADDTABLE = 22;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_LOG = 23;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_TE = 24;
		public static readonly int DB_REVERSE_ENG_DB_ADDING_TBL = 25;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_SEL = 26;
		public static readonly int DB_REVERSE_ENG_DB_ORA_V80 = 27;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_NCS = 28;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_SYSCOMMENTS = 29;
		public static readonly int DB_REVERSE_ENG_DB_SS_V70 = 30;
		public static readonly int DB_REVERSE_ENG_DB_SS_V2000 = 31;
		public static readonly int DB_REVERSE_ENG_DB_GET_TABLE = 32;
		public static readonly int DB_REVERSE_ENG_DB_SS_V65 = 33;
		public static readonly int DB_REVERSE_ENG_DB_ORA_V70 = 34;
		public static readonly int DB_REVERSE_ENG_DB_DB2UDB_V52 = 35;
		public static readonly int DB_REVERSE_ENG_DB_DB2UDB_V61 = 36;
		public static readonly int DB_REVERSE_ENG_DB_DB2UDB_V70 = 37;
		public static readonly int DB_REVERSE_ENG_DB_DB2OS390_V5 = 38;
		public static readonly int DB_REVERSE_ENG_DB_DB2OS390_V6 = 39;
		public static readonly int DB_REVERSE_ENG_DB_SYBASE_V12 = 40;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_SYBASE_CMTS = 41;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_RULE = 42;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_NOSCMAMATCH = 43;
		public static readonly int DB_REVERSE_ENG_DB_ADDING_VIEW = 44;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA = 45;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_READONLY_SCHEMA = 46;
		public static readonly int DB_REVERSE_ENG_DB_WARNING_READONLY_DB = 47;
		public static readonly int DB_REVERSE_ENG_SP_NULL_INPUT_OPT_CALL_SP = 48;
		public static readonly int DB_REVERSE_ENG_SP_NULL_INPUT_OPT_RET_NULL = 49;
		public static readonly int DB_REVERSE_ENG_DB_ORA_V90 = 50;
		public static readonly int DB_ERR_PARENT_TABLE_SCHEMA_NOTFOUND = 51;
		/// <summary>
		/// A new code added here would take 53, the next unused number; reusing an existing value
		/// would make two names indistinguishable by number.
		/// </summary>
		public static readonly int DB_ERR_PARENT_TABLE_NOTFOUND = 52;
	}
}
