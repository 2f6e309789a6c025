namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Enumerates the RDBMS servers for which relational model data in Rose Data Modeler can
	/// be generation-targeted. This declaration is a transient IFC allocation.
	/// </summary>
	
	public struct DatabaseTypeEnumeration_Fields
	{
		/// <summary>
		/// Values run from 0 through 12, with no gaps, and ENUMERATION_LENGTH is 13. A new server
		/// must take the next value and raise the length with it.
		/// </summary>
		public const sbyte ANSI_SQL_92 = 0;
		public const sbyte IBM_DB2_5x = 1;
		public const sbyte IBM_DB2_6x = 2;
		public const sbyte IBM_DB2_7x = 3;
		public const sbyte IBM_DB2_OS390_5x = 4;
		public const sbyte IBM_DB2_OS390_6x = 5;
		public const sbyte MICROSOFT_SQL_SERVER_6x = 6;
		public const sbyte MICROSOFT_SQL_SERVER_7x = 7;
		public const sbyte MICROSOFT_SQL_SERVER_2000x = 8;
		public const sbyte ORACLE_7x = 9;
		public const sbyte ORACLE_8x = 10;
		public const sbyte ORACLE_9x = 11;
		public const sbyte SYBASE_ADAPTIVE_SERVER_12x = 12;
		
		/// <summary>
		/// A helpful total access value, not a selectable target item type. Programmer
		/// may refer to it for range checking but also should take note that the constants
		/// given above will likely reside in discovered registered datatypes in an XML
		/// datatype set file, and that this file acts on a type registry (the "SDT file")
		/// and may largely cease to be used for defining DBMS activity.
		/// </summary>
		
	public const sbyte ENUMERATION_LENGTH = 13;
	}

	
	/// <summary>
	/// The indexes here do not line up one to one with DatabaseTypeEnumeration_Fields. The one name
	/// IBM_DB2_OS390_6x_7x covers a product that has only a 6x value there. Never map between the
	/// two by position.
	/// </summary>
	public struct DatabaseTypeNames_Fields
	{
		public const System.String ANSI_SQL_92 = "ANSI SQL 92";
		public const System.String IBM_DB2_5x = "IBM DB2 5.x";
		public const System.String IBM_DB2_6x = "IBM DB2 6.x";
		public const System.String IBM_DB2_7x = "IBM DB2 7.x";
		public const System.String IBM_DB2_OS390_5x = "IBM DB2 OS390 5.x";
		public const System.String IBM_DB2_OS390_6x_7x = "IBM DB2 OS390 6.x & 7.x";
		public const System.String MICROSOFT_SQL_SERVER_6x = "Microsoft SQL Server 6.x";
		public const System.String MICROSOFT_SQL_SERVER_7x = "Microsoft SQL Server 7.x";
		public const System.String MICROSOFT_SQL_SERVER_2000x = "Microsoft SQL Server 2000.x";
		public const System.String ORACLE_7x = "Oracle 7.x";
		public const System.String ORACLE_8x = "Oracle 8.x";
		public const System.String ORACLE_9x = "Oracle 9.x";
		public const System.String SYBASE_ADAPTIVE_SERVER_12x = "Sybase Adaptive Server 12.x";
	}
}
