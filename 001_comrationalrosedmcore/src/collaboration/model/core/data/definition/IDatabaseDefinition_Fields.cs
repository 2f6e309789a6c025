/*
 * Holds shared constants for database definitions: a maximum sentinel, the database type codes,
 * and a separate set of DBMS family codes.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	
	/// <summary> IDatabaseDefinition
	/// 
	/// </summary>
	public struct IDatabaseDefinition_Fields
	{
		/// <summary>
		/// Equals Int32.MaxValue.
		/// </summary>
		public static readonly System.Int32 INFINIT = 2147483647;
		
		// Database types; DatabaseDefinitionFactory maps each to its definition.
		public const sbyte ANSISQL92 = 0;
		public const sbyte DB2_5_X = 1;
		public const sbyte DB2_6_X = 2;
		public const sbyte DB2_7_X = 3;
		public const sbyte DB2OS390_5_X = 4;
		public const sbyte DB2OS390_6_X = 5;
		public const sbyte MSSQLServer6_X = 6;
		public const sbyte MSSQLServer7_X = 7;
		public const sbyte MSSQLServer2000_X = 8;
		public const sbyte ORACLE7_X = 9;
		public const sbyte ORACLE8_X = 10;
		public const sbyte ORACLE9_X = 11;
		public const sbyte SYBASE_ADAPTIVE12_X = 12;
		
		// DBMS families of a domain package.
		public const sbyte SQL_SERVER = 0;
		/// <summary>
		/// Family codes reuse the values 0 to 5 from the type codes, so a family code and a type
		/// code cannot be told apart by value alone.
		/// </summary>
		public const sbyte ORACLE = 1;
		public const sbyte DB2 = 2;
		public const sbyte DB2OS390 = 3;
		public const sbyte SQL_92 = 4;
		public const sbyte SYBASE = 5;
	}
}
