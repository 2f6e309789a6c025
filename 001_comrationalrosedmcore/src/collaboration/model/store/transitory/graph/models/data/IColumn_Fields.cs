namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Default value kinds of a column under the names the script templates give them, as the
	/// DefaultValueTypeEnumeration_Fields codes: a literal, a function (expression), a current
	/// date, time or user value, or none.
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
	}
}
