namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Default value kinds under the names the Sybase reader and the transformation give them, as
	/// the column's DefaultValueTypeEnumeration_Fields codes: a literal, constant or string value
	/// is a literal, a manual or system default (a built-in function) an expression.
	/// </summary>
	public struct DefaultValueType_Fields
	{
		public const sbyte LITERAL = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte CONSTANT = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte STRING = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte MANUAL = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
		public const sbyte SYSTEM = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
		public const sbyte NULL = DefaultValueTypeEnumeration_Fields.NULL_VALUE;
		public const sbyte NONE = DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE;
	}
}
