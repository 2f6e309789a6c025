namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the DBMS of a domain package (DBMSTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct DBMSType
	{
		public const sbyte IBM_SQL_SERVER = 0;
		public const sbyte ORACLE = 1;
		public const sbyte IBM_DB2 = 2;
		public const sbyte IBM_DB2_MVS = 3;
		public const sbyte SQL_92 = 4;
		public const sbyte SYBASE = 5;
	}
}
