namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct DBMSTypeEnumeration_Fields
	{
		/// <summary>
		/// A smaller set of DBMS families than DatabaseTypeEnumeration_Fields uses, numbered
		/// independently.
		/// </summary>
		public const sbyte SQL_SERVER = 0;
		public const sbyte ORACLE = 1;
		public const sbyte DB2 = 2;
		public const sbyte DB2_MVS = 3;
		
		// Targeting generic SQL-92 DBMS system may hinder, block, or prevent generation
		// of some physical artifacts; user is urged to check and correct Preparer's
		// generation choices before forward engineering:
		
		public const sbyte SQL_92 = 4;
		public const sbyte SYBASE = 5;
		
		/// <summary>
		/// Count of the targets above, 0 through 5. Keep it one past the highest value when adding
		/// a DBMS.
		/// </summary>
		public const sbyte ENUMERATION_LENGTH = 6;
	}
}
