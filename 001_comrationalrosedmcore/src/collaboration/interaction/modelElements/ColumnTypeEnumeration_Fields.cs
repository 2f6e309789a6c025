namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// The kinds a column interaction's ColumnType reports, as the ColumnType codes.
	/// </summary>
	public struct ColumnTypeEnumeration_Fields
	{
		public const int DOMAIN = ColumnType_Fields.domainColumn;
	}
}
