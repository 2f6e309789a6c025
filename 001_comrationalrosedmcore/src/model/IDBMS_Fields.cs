namespace com.rational.rose.dm.core.model
{
	using DBMSTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DBMSTypeEnumeration_Fields;

	/// <summary>
	/// DBMS codes as a domain package holds them (DBMSTypeEnumeration_Fields). No DBMS of the
	/// model is an Access database, so MS_ACCESS_2003 takes the first value past that enumeration
	/// and matches no package.
	/// </summary>
	public struct IDBMS_Fields
	{
		public const sbyte IBM_UDB_V9_X = DBMSTypeEnumeration_Fields.DB2;
		public const sbyte MS_SQL_SERVER_2000 = DBMSTypeEnumeration_Fields.SQL_SERVER;
		public const sbyte ORACLE_V9i = DBMSTypeEnumeration_Fields.ORACLE;
		public const sbyte MS_ACCESS_2003 = DBMSTypeEnumeration_Fields.ENUMERATION_LENGTH;
	}
}
