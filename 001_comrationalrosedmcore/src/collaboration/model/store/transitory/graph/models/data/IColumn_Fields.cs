namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Default value kinds of a column under the names its users give them, as the
	/// DefaultValueTypeEnumeration_Fields codes: a literal or constant, an expression or function,
	/// a current-time or user value, or none.
	/// </summary>
	public struct IColumn_Fields
	{
		public const sbyte UNASSIGNED = DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE;
		public const sbyte LITERAL = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte FUNCTION = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
		public const sbyte CURRENT_USER = DefaultValueTypeEnumeration_Fields.CURRENT_USER_VALUE;
		public const sbyte UID = DefaultValueTypeEnumeration_Fields.CURRENT_ID;
		public const sbyte CURRENTDATE = DefaultValueTypeEnumeration_Fields.CURRENT_DATE_VALUE;
		public const sbyte CURRENTTIME = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_VALUE;
		public const sbyte CURRENTTIMESTAMP = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_STAMP_VALUE;

		public const sbyte DV_CONSTANT = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte DV_QUOTED_STRING = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte DV_UNQUOTED_STRING = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte DV_APPLICATION_NAMED = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
		public const sbyte DV_UNKOWN = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
		public const sbyte DV_TIMESTAMP = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_STAMP_VALUE;
		public const sbyte DV_USER = DefaultValueTypeEnumeration_Fields.CURRENT_USER_VALUE;
	}
}
