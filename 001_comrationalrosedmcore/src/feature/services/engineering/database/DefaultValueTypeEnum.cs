using DefaultValueTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The model default value kinds DB2390V6Graph gives a column: a user default and a string are
	/// literals, a number an expression, the date, time and timestamp registers their kinds (DATETIME
	/// and SYSDATE as timestamp and date), the user data store the current id.
	/// </summary>
	public sealed class DefaultValueTypeEnum
	{
		public const sbyte OF_USER = DefaultValueTypeEnumeration_Fields.CURRENT_USER_VALUE;
		public const sbyte OF_CURRENT_DATE = DefaultValueTypeEnumeration_Fields.CURRENT_DATE_VALUE;
		public const sbyte OF_CURRENT_TIME = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_VALUE;
		public const sbyte OF_CURRENT_TIMESTAMP = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_STAMP_VALUE;
		public const sbyte OF_DATETIME = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_STAMP_VALUE;
		public const sbyte OF_NUMERIC = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
		public const sbyte OF_NULL = DefaultValueTypeEnumeration_Fields.NULL_VALUE;
		public const sbyte OF_STRING = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte OF_SYSDATE = DefaultValueTypeEnumeration_Fields.CURRENT_DATE_VALUE;
		public const sbyte OF_USER_DATASTORE = DefaultValueTypeEnumeration_Fields.CURRENT_ID;

		private DefaultValueTypeEnum()
		{
		}
	}
}
