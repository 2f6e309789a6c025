/*
 * Shared string constants for Data Modeler tools: tag values, root package names, tool and item
 * names, and stereotype names. All are static readonly fields on a struct with no instance
 * members, so callers read them through the type name rather than through an instance.
 */
using System;

namespace com.rational.rose.dm.util
{
	
	/// <summary> Strings and other constants used by various Data Modeler tools
	/// 
	/// </summary>
	public struct Constants_Fields
	{
		/// <summary>*** Tag value constants ***</summary>
		public static readonly System.String tv_FALSE = "False";
		
		/// <summary>
		/// TagValue.tagToBoolean upper-cases both this value and the tag before comparing, so
		/// "true" and "TRUE" both match.
		/// </summary>
		public static readonly System.String tv_TRUE = "True";
		
		/// <summary>Root stereotyped packages </summary>
		public static readonly System.String str_RootSchemaName = "Schemas";
		/// <summary>
		/// Some root package names contain spaces, so a comparison has to use the full text, spaces
		/// included.
		/// </summary>
		public static readonly System.String str_RootDomainPackageName = "Global Data Types";
		public static readonly System.String str_RootDatabaseName = "Databases";

		public static readonly System.String str_ToolName = "Data Modeler";
		public static readonly System.String str_dmItem = "dmItem";
		public static readonly System.String str_dmName = "dmName";

		/// <summary>Stereotypes </summary>
		public static readonly System.String stereotype_Check = "Check";
		public static readonly System.String stereotype_Column = "Column";
		public static readonly System.String stereotype_Database = "Database";
		public static readonly System.String stereotype_Domain = "Domain";
		public static readonly System.String stereotype_DomainPackage = "Domain Package";
		public static readonly System.String stereotype_FK = "FK";
		public static readonly System.String stereotype_Identifying = "Identifying";
		public static readonly System.String stereotype_Index = "Index";
		public static readonly System.String stereotype_NonIdentifying = "Non-Identifying";
		public static readonly System.String stereotype_PK = "PK";
		public static readonly System.String stereotype_PKFK = "PK-FK";
		public static readonly System.String stereotype_Schema = "Schema";
		public static readonly System.String stereotype_Table = "Table";
		public static readonly System.String stereotype_Trigger = "Trigger";
		public static readonly System.String stereotype_Unique = "Unique";
		public static readonly System.String stereotype_View = "View";
		/// <summary>
		/// The stored text is "Derive", not the field name, so code that matches stereotypes must
		/// compare against this value.
		/// </summary>
		public static readonly System.String stereotype_ViewDependency = "Derive";
		/// <summary>
		/// The value is the short form "SP", and the next field is "SP Container", so a prefix test
		/// for "SP" would match both stereotypes.
		/// </summary>
		public static readonly System.String stereotype_StoredProcedure = "SP";
		public static readonly System.String stereotype_StoredProcedurePackage = "SP Container";
		public static readonly System.String stereotype_Parameter = "Parameter";
		public static readonly System.String stereotype_TableSpace = "Tablespace";
		public static readonly System.String stereotype_Container = "Container";
	}
}
