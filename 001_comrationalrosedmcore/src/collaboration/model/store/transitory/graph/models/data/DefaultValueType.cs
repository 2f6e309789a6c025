namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Default value kinds as the database readers name them, mapped onto the column's
	/// DefaultValueTypeEnumeration_Fields codes; a number or a string is a literal.
	/// </summary>
	public struct DefaultValueType
	{
		public const sbyte NULL = DefaultValueTypeEnumeration_Fields.NULL_VALUE;
		public const sbyte EXPRESSION = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
		public const sbyte CURRENTTIME = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_VALUE;
		public const sbyte CURRENTUSER = DefaultValueTypeEnumeration_Fields.CURRENT_USER_VALUE;
		public const sbyte NOT_SPECIFIED = DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE;
		public const sbyte INT = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte STRING = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
	}
}
