/*
 * Defines integer codes and SQL default-expression strings that describe schema elements: column
 * types, default kinds, table kinds, constraint enforcement, referential actions, database
 * versions, index kinds and initial-check modes. Most groups number their codes from zero, so one
 * value means different things by group; 0 is SQL70_BIT, NODEFAULT, DB_TABLES, DRI, CASCADE and
 * CHECK. Utilities reads these codes in its switch statements. The vendor strings are static
 * readonly fields rather than const.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.database.datatype
{
	public struct IDataType_Fields
	{
		/*
		* Data Type Constants
		*/
		public const int SQL70_BIT = 0;
		/// <summary>
		/// Column type codes run without gaps from 0 (BIT) to 22 (IMAGE). Utilities.convertToDBType
		/// returns 0, which is SQL70_BIT, for any input it does not map.
		/// </summary>
		public const int SQL70_INT = 1;
		public const int SQL70_SMALLINT = 2;
		public const int SQL70_TINYINT = 3;
		public const int SQL70_DECIMAL = 4;
		public const int SQL70_NUMERIC = 5;
		public const int SQL70_MONEY = 6;
		public const int SQL70_SMALLMONEY = 7;
		public const int SQL70_FLOAT = 8;
		public const int SQL70_REAL = 9;
		public const int SQL70_DATETIME = 10;
		public const int SQL70_SMALLDATETIME = 11;
		public const int SQL70_TIMESTAMP = 12;
		public const int SQL70_UNIQUEIDENTIFIER = 13;
		public const int SQL70_CHAR = 14;
		public const int SQL70_VARCHAR = 15;
		public const int SQL70_TEXT = 16;
		public const int SQL70_NCHAR = 17;
		public const int SQL70_NVARCHAR = 18;
		public const int SQL70_NTEXT = 19;
		public const int SQL70_BINARY = 20;
		public const int SQL70_VARBINARY = 21;
		public const int SQL70_IMAGE = 22;
		
		/*
		* Default Constants
		*/
		public const int NODEFAULT = 0;
		/// <summary>
		/// The default kinds go from 0 to 6 here and continue as 7 to 11 in the DB2CS block below,
		/// forming one unbroken sequence whose next free value is 12.
		/// </summary>
		public const int CURRENTDATE = 1;
		public const int CURRENTTIMESTAMP = 2;
		public const int CURRENTUSER = 3;
		public const int DEFAULTNULL = 4;
		public const int LITERAL = 5;
		public const int EXPRESSION = 6;
		
		// Begin DB2CS constants
		public const int CURRENTUSERID = 7;
		public const int CURRENTTIME = 8;
		public const int CURRENTTIMEZONE = 9;
		public const int CURRENTPATH = 10;
		public const int CURRENTSCHEMA = 11;
		// End DB2CS constants
		
		/*
		* Table Type Constants
		*/
		public const int DB_TABLES = 0; //Oracle 8
		/// <summary>
		/// Utilities.fromTableTypeToString maps codes 0 to 7 to names, for example 1 to "VIEW", and
		/// throws OpenSchemaException for any other value. A code added here needs a matching case
		/// there.
		/// </summary>
		public const int DB_VIEW = 1; //Oracle 8
		public const int DB_SYSTEM_TABLE = 2;  //Oracle 8
		public const int DB_ALIAS = 3; //Oracle 8
		public const int DB_SYNONYM = 4;  //Oracle 8
		public const int DB_GLOBAL_TEMPORARY = 5; //Oracle 8
		public const int DB_LOCAL_TEMPORARY = 6; //Oracle 8
		public const int DB_EXTERNAL_TABLE = 7;
		
		/*
		* Enforcement Constants
		*/
		public const int DRI = 0;
		/// <summary>
		/// Enforcement codes use the same values 0 to 2 that the referential actions below also
		/// use.
		/// </summary>
		public const int TRIGGER = 1;
		public const int NONE = 2;
		
		/*
		* Referential Action Constants
		*/
		public const int CASCADE = 0;
		public const int SETNULL = 1;
		public const int SETDEFAULT = 2;
		public const int NOACTION = 3;
		public const int RESTRICT = 4;
		
		/*
		* Database Version Constants
		*/
		public const int DB_ANSI_SQL_92 = 0;
		/// <summary>
		/// Version codes do not follow vendor or release order. DB_SQL_VER_75 (12) and
		/// DB_SQL_VER_2000 (14) come after DB_ACCESS (11), so comparing the numbers does not rank
		/// versions.
		/// </summary>
		public const int DB_DB2_VER_52 = 1;
		public const int DB_DB2_VER_61 = 2;
		public const int DB_DB2_VER_70 = 3;
		public const int DB_DB2_VER_OS390_V5 = 4;
		public const int DB_DB2_VER_OS390_V6 = 5;
		public const int DB_SQL_VER_65 = 6;
		public const int DB_SQL_VER_70 = 7;
		public const int DB_ORA_VER_70 = 8;
		public const int DB_ORA_VER_80 = 9;
		public const int DB_ORA_VER_90 = 10;
		public const int DB_ACCESS = 11;
		public const int DB_SQL_VER_75 = 12;
		public const int DB_SYBASE_VER_12 = 13;
		public const int DB_SQL_VER_2000 = 14;    
		
		/***** SQL 70 SPECIFIC ********/
		public static readonly String SS70_SYS_USER_NAME = "(user_name())";
		/// <summary>
		/// The SQL Server default literals keep their surrounding parentheses, as in "(getdate())".
		/// The Sybase, Oracle and DB2 strings below are bare keywords.
		/// </summary>
		public static readonly String SS70_SYS_GETDATE = "(getdate())";
		public static readonly String SS70_SYS_NULL = "(null)";
		
		/// <summary>
		/// 9999 lies far above every other range in this struct, whose largest other code is 22, so
		/// it cannot equal any of them.
		/// </summary>
		public const int SS70_QUERY_CHECK_CONSTRAINT = 9999;
		/***** End of SQL Server ******/
		
		
		/***** Sybase *****************/
		public static readonly String SYBASE_SYS_NULL = "NULL";
		public static readonly String SYBASE_SYS_USER = "USER";
		/***** End of Sybase **********/
		
		/***** Oracle 8i Specific *****/
		public static readonly String ORA80_SYS_USER = "USER";
		public static readonly String ORA80_SYS_DATE = "SYSDATE";
		public static readonly String ORA80_SYS_UID = "UID";
		public static readonly String ORA80_SYS_NULL = "NULL";
		
		/// <summary>
		/// These Oracle query codes count down from 9998, just below the SQL Server value 9999.
		/// </summary>
		public const int ORA80_QUERY_CONS = 9998;
		public const int ORA80_QUERY_CONS_COLUMN = 9997;
		public const int ORA80_USER_INDEXES = 9996;
		public const int ORA80_QUERY_FOREIGN_KEY_TABLE = 9995;
		/***** End of Oralce **********/
		
		/***** DB2 Common Server V2 ***/
		public static readonly String DB261_SYS_DATE = "CURRENT DATE";
		public static readonly String DB261_SYS_TIMESTAMP = "CURRENT TIMESTAMP";
		public static readonly String DB261_SYS_TIME = "CURRENT TIME";
		public static readonly String DB261_SYS_USER = "USER";
		public static readonly String DB261_SYS_NULL = "NULL";
		public static readonly String DB261_SYS_TIMEZONE = "CURRENT TIMEZONE";
		public static readonly String DB261_SYS_PATH = "CURRENT PATH";
		public static readonly String DB261_SYS_SCHEMA= "CURRENT SCHEMA";
		/***** end of DB2 CS          *****/
		
		/*
		* Index Type Constants
		*/
		public const int CHECK = 0;
		/// <summary>
		/// Index kinds reuse the values 0 to 4, so CHECK shares 0 with CASCADE and DB_TABLES.
		/// </summary>
		public const int PRIMARYKEY = 1;
		public const int FOREIGNKEY = 2;
		public const int UNIQUE = 3;
		public const int INDEX = 4;
		
		/*
		* Initial Check Constants
		*/
		public const int INITIALCHECK_IMMEDIATE = 0;
		/// <summary>
		/// Only two initial-check modes are defined, 0 for immediate and 1 for deferred.
		/// </summary>
		public const int INITIALCHECK_DEFERRED = 1;
		
	}
}
