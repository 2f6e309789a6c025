using DefaultValueTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// The default-value kinds a domain's DefaultValueType holds, as the domain's default-value
	/// codes: seven named kinds the domain shows by name, an expression (DEFAULT_VALUE), a literal,
	/// and none (UNDEFINED). The domain has no kinds of its own for DATE, TIME and TIMESTAMP; they
	/// take the remaining named codes (the user id, the path and null), so every name stands for a
	/// distinct code the domain can name.
	/// </summary>
	public struct DefaultConstraintEnumeration_Fields
	{
		public const sbyte CURRENT_DATE = DefaultValueTypeEnumeration_Fields.CURRENT_DATE_VALUE;

		public const sbyte CURRENT_TIME = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_VALUE;

		public const sbyte CURRENT_TIMESTAMP = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_STAMP_VALUE;

		public const sbyte DATE = DefaultValueTypeEnumeration_Fields.CURRENT_ID;

		public const sbyte TIME = DefaultValueTypeEnumeration_Fields.CURRENT_PATH_VALUE;

		public const sbyte TIMESTAMP = DefaultValueTypeEnumeration_Fields.NULL_VALUE;

		public const sbyte USER = DefaultValueTypeEnumeration_Fields.CURRENT_USER_VALUE;

		public const sbyte DEFAULT_VALUE = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;

		public const sbyte LITERAL = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;

		public const sbyte UNDEFINED = DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE;
	}
}
