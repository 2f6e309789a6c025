/*
 * Gives each kind of vertex in the data model graph its own sbyte code, covering domain packages,
 * databases, table spaces, schemas, stored procedures, views, tables, columns, triggers,
 * constraints and relationships. The codes run from 0 to 25 without gaps, in declaration order.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	/// <summary>
	/// The values are const fields on a struct, so each use is replaced by its literal value at
	/// compile time.
	/// </summary>
	public struct ElementTypeEnumeration_Fields
	{
		
		public const sbyte DOMAIN_PACKAGE_GRAPH_VERTEX_CLASS = 0;
		
		public const sbyte DOMAIN_GRAPH_VERTEX_CLASS = 1;
		
		public const sbyte DOMAIN_COLUMN_GRAPH_VERTEX_CLASS = 2;
		
		public const sbyte DOMAIN_VALUE_CONSTRAINT_GRAPH_VERTEX_CLASS = 3;
		
		public const sbyte DATABASE_GRAPH_VERTEX_CLASS = 4;
		
		public const sbyte TABLE_SAPCE_GRAPH_VERTEX_CLASS = 5;
		
		public const sbyte TABLE_SPACE_DEPENDENCY_GRAPH_VERTEX_CLASS = 6;
		
		public const sbyte SCHEMA_GRAPH_VERTEX_CLASS = 7;
		
		public const sbyte STORED_PROCEDURE_PACKAGE_GRAPH_VERTEX_CLASS = 8;
		
		public const sbyte STORED_PROCEDURE_GRAPH_VERTEX_CLASS = 9;
		
		public const sbyte STORED_PROCEDURE_PARAMETER_GRAPH_VERTEX_CLASS = 10;
		
		public const sbyte VIEW_GRAPH_VERTEX_CLASS = 11;
		
		public const sbyte IMPLICIT_VIEW_DEPENDENCY_GRAPH_VERTEX_CLASS = 12;
		
		public const sbyte VIEW_COLUMN_GRAPH_VERTEX_CLASS = 13;
		
		public const sbyte VIEW_TRIGGER_GRAPH_VERTEX_CLASS = 14;
		
		public const sbyte TABLE_GRAPH_VERTEX_CLASS = 15;
		
		public const sbyte COLUMN_GRAPH_VERTEX_CLASS = 16;
		
		public const sbyte TRIGGER_GRAPH_VERTEX_CLASS = 17;
		
		public const sbyte VALUE_CONSTRAINT_GRAPH_VERTEX_CLASS = 18;
		
		public const sbyte UNIQUE_CONSTRAINT_GRAPH_VERTEX_CLASS = 19;
		
		public const sbyte REFERENCE_CONSTRAINT_GRAPH_VERTEX_CLASS = 20;
		
		public const sbyte EXPLICIT_RELATIONSHIP_GRAPH_VERTEX_CLASS = 21;
		
		public const sbyte INDEX_CONSTRAINT_GRAPH_VERTEX_CLASS = 22;
		
		public const sbyte IMPLICIT_RELATIONSHIP_GRAPH_VERTEX_CLASS = 23;
		
		public const sbyte EXPLICIT_VIEW_DEPENDENCY_GRAPH_VERTEX_CLASS = 24;
		
		public const sbyte VIEW_CONSTRAINT_GRAPH_VERTEX_CLASS = 25;
		
		/// <summary>
		/// This is not a vertex kind. It equals the count of the 26 codes above, so a code v is in
		/// range when 0 &lt;= v &lt; ENUMERATION_LENGTH.
		/// </summary>
		public const sbyte ENUMERATION_LENGTH = 26;
	}
}
