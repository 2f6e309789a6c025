using IDataType_Fields = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The column default codes of the DB2 OS/390 reader (BaseColumn.DefaultType, the default codes
	/// of IDataType_Fields), as DB2390V6Graph names them: no default, CURRENT DATE, CURRENT
	/// TIMESTAMP, USER, NULL, a literal string, an expression (numeric), the current user id (user
	/// data store), CURRENT TIME, CURRENT TIMEZONE (a date-time), and CURRENT PATH and CURRENT
	/// SCHEMA (kept as blank user defaults with their text). No reader gives AS_SYSDATE or
	/// AS_INFORMIX_CURRENT_TIME.
	/// </summary>
	public sealed class DefaultTypeEnum
	{
		public const int AS_NULL = IDataType_Fields.NODEFAULT;
		public const int AS_CURRENT_DATE = IDataType_Fields.CURRENTDATE;
		public const int AS_CURRENT_TIMESTAMP = IDataType_Fields.CURRENTTIMESTAMP;
		public const int AS_USER = IDataType_Fields.CURRENTUSER;
		public const int AS_SQL_NULL = IDataType_Fields.DEFAULTNULL;
		public const int AS_STRING = IDataType_Fields.LITERAL;
		public const int AS_NUMERIC = IDataType_Fields.EXPRESSION;
		public const int AS_USER_DATASTORE = IDataType_Fields.CURRENTUSERID;
		public const int AS_CURRENT_TIME = IDataType_Fields.CURRENTTIME;
		public const int AS_DATETIME = IDataType_Fields.CURRENTTIMEZONE;
		public const int AS_BLANK = IDataType_Fields.CURRENTPATH;
		public const int AS_SYSDATE = IDataType_Fields.CURRENTSCHEMA + 1;
		public const int AS_INFORMIX_CURRENT_TIME = IDataType_Fields.CURRENTSCHEMA + 2;

		private DefaultTypeEnum()
		{
		}
	}
}
