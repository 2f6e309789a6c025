/*
 * Holds one static table of native type definitions per target database and per language, and
 * builds a resolver over the chosen table on first request, caching it in a Hashtable under the
 * number asked for. Each row gives a name, the parameter form it takes (NONE, SIZE, PRECISION or
 * PRECISION_SCALE), the generic kind it maps to, two numbers and a unicode flag. The resolver
 * compares integer and floating point rows by the first number as bits and uses the second as the
 * cap on a size or precision. NativeDataType equality requires the same resolver object, so
 * sharing one cached resolver per number is what makes native types from different callers
 * comparable.
 */
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language;

namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	/// <summary>
	/// Creates the data type resolvers of the target databases and the languages. There is one
	/// resolver per category, so native types of one database compare equal.
	/// </summary>
	public class DataTypeResolverFactory
	{
		/// <summary>
		/// The categories of target database: each database type maps to one of them.
		/// </summary>
		public class DatabaseCategory
		{
			/// <summary>
			/// Plain int codes that serve both as the Hashtable keys and as the switch labels of
			/// getDatabaseDataTypes.
			/// </summary>
			public const int SQLSERVER6 = 0;
			public const int SQL92 = 1;
			public const int SQLSERVER7 = 2;
			public const int SQLSERVER = 3;
			public const int ORACLE = 4;
			public const int DB2 = 5;
			public const int DB2MVS5 = 6;
			public const int SYBASE = 9;
			public const int DB2MVS = 10;
			/// <summary>
			/// DEFAULT is the same number as SQL92, so both share one cached resolver.
			/// </summary>
			public const int DEFAULT = SQL92;
		}
		
		/// <summary>
		/// Keyed by the boxed int passed in, which compares by value; entries are added once per
		/// distinct number and nothing here removes them.
		/// </summary>
		private static Hashtable databaseResolvers = new Hashtable();
		private static Hashtable languageResolvers = new Hashtable();
		
		/// <summary>
		/// ANSI SQL 92 rows, also used for every database number without its own case. There is no
		/// BOOLEAN, CURRENCY or UNIQUE_IDENTIFIER row, so a boolean becomes SMALLINT, the narrowest
		/// integer. Money with no size becomes DECIMAL(19,4), and a 64-bit integer becomes
		/// DECIMAL(20,0). A unique identifier goes to the binary search at 16 bytes, where BIT is
		/// the first candidate. A 64-bit float finds DOUBLE PRECISION ahead of FLOAT, as both have
		/// 64 bits. Parsing FLOAT(53) stores precision 53, yet resolving it gives a 64-bit float
		/// whatever the precision.
		/// </summary>
		private static NativeDataTypeDefinition[] sql92DataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INTEGER", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("DOUBLE PRECISION", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 0, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 0, false),
			new NativeDataTypeDefinition("NCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 0, true),
			new NativeDataTypeDefinition("NVARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 0, true),
			new NativeDataTypeDefinition("BIT", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.BINARY, 0, 0, false),
			new NativeDataTypeDefinition("BIT VARYING", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARBINARY, 0, 0, false),
			new NativeDataTypeDefinition("DATE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE, 0, 0, false),
			new NativeDataTypeDefinition("TIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.TIME, 0, 0, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false)
		};
		
		/// <summary>
		/// There are no unicode rows, so a unicode string falls through to the second pass and gets
		/// CHAR, VARCHAR or TEXT. With no 64-bit integer, a 64-bit integer becomes DECIMAL(20,0).
		/// BIT is a real BOOLEAN row here, and MONEY is the first CURRENCY row, so every currency
		/// resolves to bare MONEY. TIMESTAMP is a BINARY row placed after BINARY, so the binary
		/// search reaches BINARY first; resolving TIMESTAMP itself gives fixed binary of size 0, as
		/// it stores no size.
		/// </summary>
		private static NativeDataTypeDefinition[] sqlServer6DataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("BIT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("TINYINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("MONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("SMALLMONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("DATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("SMALLDATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 255, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 255, false),
			new NativeDataTypeDefinition("TEXT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("BINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.BINARY, 0, 255, false),
			new NativeDataTypeDefinition("VARBINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARBINARY, 0, 255, false),
			new NativeDataTypeDefinition("IMAGE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BINARY, 0, 8, false)
		};
		
		/// <summary>
		/// Adds NCHAR, NVARCHAR and NTEXT, which the first string pass takes for unicode strings,
		/// and UNIQUEIDENTIFIER, which every unique identifier resolves to. There is still no
		/// 64-bit integer, so one becomes DECIMAL(20,0). With no DATE or TIME row, date-only and
		/// time-only types both reach DATETIME, the first DATE_TIME row, and SMALLDATETIME is
		/// reached only by name.
		/// </summary>
		private static NativeDataTypeDefinition[] sqlServer7DataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("BIT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("TINYINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("MONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("SMALLMONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("DATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("SMALLDATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 8000, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 8000, false),
			new NativeDataTypeDefinition("TEXT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("NCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 4000, true),
			new NativeDataTypeDefinition("NVARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 4000, true),
			new NativeDataTypeDefinition("NTEXT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 1073741823, true),
			new NativeDataTypeDefinition("BINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.BINARY, 0, 8000, false),
			new NativeDataTypeDefinition("VARBINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARBINARY, 0, 8000, false),
			new NativeDataTypeDefinition("IMAGE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BINARY, 0, 8, false),
			new NativeDataTypeDefinition("UNIQUEIDENTIFIER", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.UNIQUE_IDENTIFIER, 0, 0, false)
		};
		
		/// <summary>
		/// The same rows as the previous table plus BIGINT, so a 64-bit integer now resolves to
		/// BIGINT. A 33-bit integer lands there too, as the narrowest integer of at least 33 bits.
		/// </summary>
		private static NativeDataTypeDefinition[] sqlServerDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("BIT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("TINYINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("BIGINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 64, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("MONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("SMALLMONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("DATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("SMALLDATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 8000, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 8000, false),
			new NativeDataTypeDefinition("TEXT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("NCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 4000, true),
			new NativeDataTypeDefinition("NVARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 4000, true),
			new NativeDataTypeDefinition("NTEXT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 1073741823, true),
			new NativeDataTypeDefinition("BINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.BINARY, 0, 8000, false),
			new NativeDataTypeDefinition("VARBINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARBINARY, 0, 8000, false),
			new NativeDataTypeDefinition("IMAGE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BINARY, 0, 8, false),
			new NativeDataTypeDefinition("UNIQUEIDENTIFIER", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.UNIQUE_IDENTIFIER, 0, 0, false)
		};
		
		/// <summary>
		/// Close to the SQL Server 6 table, adding DOUBLE PRECISION and unicode NCHAR and NVARCHAR
		/// but no unicode long text row. When neither unicode row fits a unicode string, the second
		/// pass settles on a non-unicode row, TEXT last. A 64-bit float takes DOUBLE PRECISION,
		/// listed before FLOAT. Parsing "double  precision(8)" gives identity DOUBLE PRECISION with
		/// size 8, because a NONE row keeps a lone number as a size.
		/// </summary>
		private static NativeDataTypeDefinition[] sybaseDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("BIT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("TINYINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("MONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("SMALLMONEY", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("DOUBLE PRECISION", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("DATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("SMALLDATETIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 255, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 255, false),
			new NativeDataTypeDefinition("TEXT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("NCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 255, true),
			new NativeDataTypeDefinition("NVARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 255, true),
			new NativeDataTypeDefinition("BINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.BINARY, 0, 255, false),
			new NativeDataTypeDefinition("VARBINARY", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARBINARY, 0, 255, false),
			new NativeDataTypeDefinition("IMAGE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BINARY, 0, 8, false)
		};
		
		/// <summary>
		/// There is no INTEGER, BOOLEAN, CURRENCY or unique identifier row. Every bit-defined
		/// integer goes to NUMBER, the first DECIMAL row, so 32 bits gives NUMBER(10,0); a boolean
		/// gives NUMBER(1,0) and money with no size NUMBER(19,4). INTEGER here is a parameterless
		/// DECIMAL row, reached only by name, and resolves to 38 digits. DATE is the first
		/// DATE_TIME row, so date-only, time-only and date-time types all give DATE. TIMESTAMP is
		/// reached by name, where TIMESTAMP(6) keeps 6 as precision. A unique identifier goes to
		/// the binary search at 16 bytes, with RAW, the only VARBINARY row, as candidate.
		/// </summary>
		private static NativeDataTypeDefinition[] oracleDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("NUMBER", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 126, 0, false),
			new NativeDataTypeDefinition("DATE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 2000, false),
			new NativeDataTypeDefinition("VARCHAR2", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 4000, false),
			new NativeDataTypeDefinition("NCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 2000, true),
			new NativeDataTypeDefinition("NVARCHAR2", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 4000, true),
			new NativeDataTypeDefinition("CLOB", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("NCLOB", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, true),
			new NativeDataTypeDefinition("LONG", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("RAW", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARBINARY, 0, 2000, false),
			new NativeDataTypeDefinition("BLOB", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("LONG RAW", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("BFILE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 4000, false),
			new NativeDataTypeDefinition("INTEGER", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DECIMAL, 0, 38, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("ROWID", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CHAR, 0, 18, false)
		};
		
		/// <summary>
		/// Decimal rows cap precision at 31, so asking for 38 digits with scale 2 gives
		/// DECIMAL(31,2). Unicode strings go to GRAPHIC, VARGRAPHIC or DBCLOB. CLOB and DBCLOB take
		/// a size, so a sized long text renders with it, unlike LONG VARCHAR. There is no BOOLEAN
		/// row, so a boolean becomes SMALLINT. BLOB is the only binary row, so a unique identifier,
		/// finding no BINARY or VARBINARY row, becomes a fixed string of 36 characters with CHAR as
		/// the first candidate. DATALINK is a VARCHAR row placed after VARCHAR, so the string
		/// search tries it only after VARCHAR.
		/// </summary>
		private static NativeDataTypeDefinition[] db2DataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INTEGER", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("BIGINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 64, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 31, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 31, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("DOUBLE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("DATE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE, 0, 0, false),
			new NativeDataTypeDefinition("TIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.TIME, 0, 0, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 254, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 32672, false),
			new NativeDataTypeDefinition("LONG VARCHAR", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 32700, false),
			new NativeDataTypeDefinition("CLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("GRAPHIC", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 127, true),
			new NativeDataTypeDefinition("VARGRAPHIC", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 16336, true),
			new NativeDataTypeDefinition("LONG VARGRAPHIC", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 16350, true),
			new NativeDataTypeDefinition("DBCLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_TEXT, 0, 1073741823, true),
			new NativeDataTypeDefinition("BLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false),
			new NativeDataTypeDefinition("DATALINK", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 200, false)
		};
		
		/// <summary>
		/// Like the DB2 table without BIGINT and DATALINK, and with different CHAR, VARCHAR and
		/// VARGRAPHIC limits. With no 64-bit integer, a 64-bit integer becomes DECIMAL(20,0).
		/// </summary>
		private static NativeDataTypeDefinition[] db2mvs5DataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INTEGER", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 31, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 31, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("DOUBLE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("DATE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE, 0, 0, false),
			new NativeDataTypeDefinition("TIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.TIME, 0, 0, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 255, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 32704, false),
			new NativeDataTypeDefinition("LONG VARCHAR", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 32700, false),
			new NativeDataTypeDefinition("CLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("GRAPHIC", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 127, true),
			new NativeDataTypeDefinition("VARGRAPHIC", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 16352, true),
			new NativeDataTypeDefinition("LONG VARGRAPHIC", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 16350, true),
			new NativeDataTypeDefinition("DBCLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_TEXT, 0, 1073741823, true),
			new NativeDataTypeDefinition("BLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false)
		};
		
		/// <summary>
		/// Row for row the same as the MVS 5 table. Its category still gets its own cached
		/// resolver, so native types of the two categories are never Equal.
		/// </summary>
		private static NativeDataTypeDefinition[] db2mvsDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("SMALLINT", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("INTEGER", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("DECIMAL", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 31, false),
			new NativeDataTypeDefinition("NUMERIC", NativeDataTypeDefinition.PRECISION_SCALE, NativeDataTypeDefinition.DECIMAL, 0, 31, false),
			new NativeDataTypeDefinition("REAL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("DOUBLE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("FLOAT", NativeDataTypeDefinition.PRECISION, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("DATE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE, 0, 0, false),
			new NativeDataTypeDefinition("TIME", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.TIME, 0, 0, false),
			new NativeDataTypeDefinition("TIMESTAMP", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 255, false),
			new NativeDataTypeDefinition("VARCHAR", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 32704, false),
			new NativeDataTypeDefinition("LONG VARCHAR", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 32700, false),
			new NativeDataTypeDefinition("CLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_TEXT, 0, 2147483647, false),
			new NativeDataTypeDefinition("GRAPHIC", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.CHAR, 0, 127, true),
			new NativeDataTypeDefinition("VARGRAPHIC", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.VARCHAR, 0, 16352, true),
			new NativeDataTypeDefinition("LONG VARGRAPHIC", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.LONG_TEXT, 0, 16350, true),
			new NativeDataTypeDefinition("DBCLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_TEXT, 0, 1073741823, true),
			new NativeDataTypeDefinition("BLOB", NativeDataTypeDefinition.SIZE, NativeDataTypeDefinition.LONG_BINARY, 0, 2147483647, false)
		};
		
		/// <summary>
		/// Names match ignoring case, so in pairs such as boolean and Boolean, byte and Byte, short
		/// and Short, long and Long, float and Float, and double and Double, the first row always
		/// wins: parsing Long gives identity long and a 64-bit integer. No row takes parameters, so
		/// nothing resolved here renders a size. Dates go to java.sql.Date, times to java.sql.Time
		/// and date-times to java.sql.Timestamp, leaving java.util.Date and Date to be reached by
		/// name. Money and digit-defined numbers go to java.math.BigDecimal, and a unique
		/// identifier goes to the binary search with byte[] as its first candidate.
		/// </summary>
		private static NativeDataTypeDefinition[] javaDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("boolean", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("byte", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("short", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("int", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("long", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 64, 0, false),
			new NativeDataTypeDefinition("float", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("double", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("java.math.BigDecimal", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DECIMAL, 0, 0, false),
			new NativeDataTypeDefinition("String", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARCHAR, 0, 0, false),
			new NativeDataTypeDefinition("char", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CHAR, 0, 1, true),
			new NativeDataTypeDefinition("java.sql.Date", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE, 0, 0, false),
			new NativeDataTypeDefinition("java.sql.Time", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.TIME, 0, 0, false),
			new NativeDataTypeDefinition("java.sql.Timestamp", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("byte[]", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARBINARY, 0, 0, false),
			new NativeDataTypeDefinition("Boolean", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("Byte", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("Short", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("Integer", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("Long", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 64, 0, false),
			new NativeDataTypeDefinition("Float", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("Double", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("BigDecimal", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DECIMAL, 0, 0, false),
			new NativeDataTypeDefinition("java.lang.String", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARCHAR, 0, 0, false),
			new NativeDataTypeDefinition("java.util.Date", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("Date", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false)
		};
		
		/// <summary>
		/// Integer has 16 bits and Long has 32, so a 32-bit integer resolves to Long. A 64-bit one,
		/// wider than every integer row, goes down the decimal path to Variant, an uncapped,
		/// parameterless DECIMAL row. Resolving Variant back gives a digit-defined number of 0
		/// digits and scale 0, because it stores no precision and its cap is 0. Currency takes
		/// money, Date takes every date or time type, and a unique identifier, with no binary row,
		/// becomes a fixed 36-character string tried against String.
		/// </summary>
		private static NativeDataTypeDefinition[] visualBasicDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("Boolean", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("Byte", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("Integer", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("Long", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("Single", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("Double", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("Currency", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("Date", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("String", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARCHAR, 0, 0, false),
			new NativeDataTypeDefinition("Variant", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DECIMAL, 0, 0, false)
		};
		
		/// <summary>
		/// int and long both have 32 bits, and findSmallest keeps the earlier, so a 32-bit integer
		/// gives int and long is reached only by name; 64 bits gives __int64. bool and BOOL match
		/// each other ignoring case, so parsing BOOL yields identity bool. GUID takes every unique
		/// identifier and COleCurrency every currency, while dates and times all go to
		/// COleDateTime, the only date row.
		/// </summary>
		private static NativeDataTypeDefinition[] cplusplusDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("bool", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false),
			new NativeDataTypeDefinition("BYTE", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 8, 0, false),
			new NativeDataTypeDefinition("short", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("int", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("long", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("__int64", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 64, 0, false),
			new NativeDataTypeDefinition("float", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("double", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("COleCurrency", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CURRENCY, 0, 0, false),
			new NativeDataTypeDefinition("COleDateTime", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("CString", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARCHAR, 0, 0, false),
			new NativeDataTypeDefinition("char", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CHAR, 0, 1, false),
			new NativeDataTypeDefinition("GUID", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.UNIQUE_IDENTIFIER, 0, 0, false),
			new NativeDataTypeDefinition("CByteArray", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARBINARY, 0, 0, false),
			new NativeDataTypeDefinition("BOOL", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.BOOLEAN, 0, 0, false)
		};
		
		/// <summary>
		/// There is no boolean, decimal, money, date-only, time-only, unique identifier or fixed
		/// binary row. A boolean takes short, the narrowest integer. A digit-defined number or
		/// money takes double, the widest floating row, and every date or time becomes time_t. A
		/// 64-bit integer, finding no decimal, takes the widest integer row, int, which is kept
		/// over long because it comes first at 32 bits. A unique identifier goes to the binary
		/// search at 16 bytes, where unsigned char* is the first candidate.
		/// </summary>
		private static NativeDataTypeDefinition[] ctemplateDataTypes = new NativeDataTypeDefinition[]{
			new NativeDataTypeDefinition("short", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 16, 0, false),
			new NativeDataTypeDefinition("int", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("long", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.INTEGER, 32, 0, false),
			new NativeDataTypeDefinition("float", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 32, 0, false),
			new NativeDataTypeDefinition("double", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.FLOAT, 64, 0, false),
			new NativeDataTypeDefinition("char*", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARCHAR, 0, 0, false),
			new NativeDataTypeDefinition("char", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.CHAR, 0, 1, false),
			new NativeDataTypeDefinition("time_t", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.DATE_TIME, 0, 0, false),
			new NativeDataTypeDefinition("unsigned char*", NativeDataTypeDefinition.NONE, NativeDataTypeDefinition.VARBINARY, 0, 0, false)
		};
		
		/// <summary> An unknown category gets the ANSI SQL 92 types.</summary>
		public static IDatabaseDataTypeResolver createDatabaseDataTypeResolver(int databaseCategory)
		{
			// The lookup and the insert run under one lock, so two threads asking for the same
			// number get the same resolver. An unlisted number such as 7 gets its own resolver
			// over the SQL 92 table, separate from the one cached for SQL92, so its native types
			// are not Equal to that resolver's.
			lock (databaseResolvers)
			{
				IDatabaseDataTypeResolver resolver = (IDatabaseDataTypeResolver) databaseResolvers[databaseCategory];
				if (resolver == null)
				{
					resolver = new DatabaseDataTypeResolver(getDatabaseDataTypes(databaseCategory));
					databaseResolvers[databaseCategory] = resolver;
				}
				return resolver;
			}
		}
		
		private static NativeDataTypeDefinition[] getDatabaseDataTypes(int databaseCategory)
		{
			switch (databaseCategory)
			{
				case DatabaseCategory.SQLSERVER6:  return sqlServer6DataTypes;
				case DatabaseCategory.SQLSERVER7:  return sqlServer7DataTypes;
				case DatabaseCategory.SQLSERVER:  return sqlServerDataTypes;
				case DatabaseCategory.ORACLE:  return oracleDataTypes;
				case DatabaseCategory.DB2:  return db2DataTypes;
				case DatabaseCategory.DB2MVS5:  return db2mvs5DataTypes;
				case DatabaseCategory.DB2MVS:  return db2mvsDataTypes;
				case DatabaseCategory.SYBASE:  return sybaseDataTypes;
				default:  return sql92DataTypes;
			}
		}
		
		/// <summary> An unknown language gets the C types.</summary>
		public static ILanguageDataTypeResolver createLanguageDataTypeResolver(int language)
		{
			// Same caching as for databases. Each unlisted language number gets its own resolver
			// over the C table, not shared with other unlisted numbers.
			lock (languageResolvers)
			{
				ILanguageDataTypeResolver resolver = (ILanguageDataTypeResolver) languageResolvers[language];
				if (resolver == null)
				{
					resolver = new LanguageDataTypeResolver(getLanguageDataTypes(language));
					languageResolvers[language] = resolver;
				}
				return resolver;
			}
		}
		
		private static NativeDataTypeDefinition[] getLanguageDataTypes(int language)
		{
			switch (language)
			{
				case DataTypeResolverFactory_Fields.JAVA:  return javaDataTypes;
				case DataTypeResolverFactory_Fields.VISUAL_BASIC:  return visualBasicDataTypes;
				case DataTypeResolverFactory_Fields.CPLUSPLUS:  return cplusplusDataTypes;
				default:  return ctemplateDataTypes;
			}
		}
	}
}
