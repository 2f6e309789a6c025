using DBMSTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DBMSTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.collaboration.interaction.utilities
{
	/// <summary>
	/// Database product families, as a database's DBMS reports them.
	/// </summary>
	public struct IDatabaseType_Fields
	{
		public const sbyte MICROSOFT = DBMSTypeEnumeration_Fields.SQL_SERVER;

		public const sbyte SYBASE = DBMSTypeEnumeration_Fields.SYBASE;
	}
}
