namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the target database of a database (DatabaseTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct DatabaseType
	{
		public const sbyte ANSI = 0;
		public const sbyte IBMDB2_UDB_V5 = 1;
		public const sbyte IBMDB2_UDB_V61 = 2;
		public const sbyte IBMDB2_UDB_V70 = 3;
		public const sbyte IBMDB2_MVS_V5 = 4;
		public const sbyte IBMDB2_MVS_V6 = 5;
		public const sbyte MSSql_Server_65 = 6;
		public const sbyte MSSql_Server_70 = 7;
		public const sbyte MSSql_Server_80 = 8;
		public const sbyte ORACLE73 = 9;
		public const sbyte ORACLE80 = 10;
		public const sbyte ORACLE90 = 11;
		public const sbyte SYBASE120 = 12;
	}
}
