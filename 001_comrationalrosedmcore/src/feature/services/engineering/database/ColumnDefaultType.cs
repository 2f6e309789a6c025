using IDataType_Fields = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The kinds of column default the Oracle reader records (BaseColumn.DefaultType, the default
	/// codes of IDataType_Fields), as Ora80Graph names them: SYSDATE is the current timestamp,
	/// USER the current user, a literal is kept as a string, an arithmetic expression (only on
	/// NUMBER and LONG columns) as a number, and UID as an expression without a value.
	/// </summary>
	public sealed class ColumnDefaultType
	{
		public const int NONE = IDataType_Fields.NODEFAULT;
		public const int CURRENT_TIMESTAMP = IDataType_Fields.CURRENTDATE;
		public const int CURRENT_USER = IDataType_Fields.CURRENTUSER;
		public const int NULL = IDataType_Fields.DEFAULTNULL;
		public const int STRING = IDataType_Fields.LITERAL;
		public const int NUMBER = IDataType_Fields.EXPRESSION;
		public const int EMPTY_STR = IDataType_Fields.CURRENTUSERID;

		private ColumnDefaultType()
		{
		}
	}
}
