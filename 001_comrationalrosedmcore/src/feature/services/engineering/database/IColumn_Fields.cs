using DefaultValueTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The model default value kinds SS70Graph gives a column or domain for each default code of
	/// the SQL Server reader (BaseColumn.DefaultType): 0 none, 1 current date, 2 current
	/// timestamp, 3 current user, 4 NULL, 5 literal, 6 expression. The names are those SS70Graph
	/// uses for each code.
	/// </summary>
	public struct IColumn_Fields
	{
		public const sbyte DV_USER = DefaultValueTypeEnumeration_Fields.NO_DEFAULT_VALUE;
		public const sbyte DV_CONSTANT = DefaultValueTypeEnumeration_Fields.CURRENT_DATE_VALUE;
		public const sbyte DV_UNQUOTED_STRING = DefaultValueTypeEnumeration_Fields.CURRENT_TIME_STAMP_VALUE;
		public const sbyte DV_APPLICATION_NAMED = DefaultValueTypeEnumeration_Fields.CURRENT_USER_VALUE;
		public const sbyte DV_TIMESTAMP = DefaultValueTypeEnumeration_Fields.NULL_VALUE;
		public const sbyte DV_UNKOWN = DefaultValueTypeEnumeration_Fields.LITERAL_VALUE;
		public const sbyte DV_QUOTED_STRING = DefaultValueTypeEnumeration_Fields.EXPRESSION_VALUE;
	}
}
