/*
 * Builds a vertex handler for an XML document that describes a data model. The handler is told
 * which vertex kinds sit inside a container element under a table or a schema, which kinds nest
 * directly, and which element name collects vertices it does not recognize.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.extension.xml
{
	public class DataModelVertexHandlerFactory
	{
		private const string TABLE_VERTICES_TAG = "tableConstraints";
		private const string SCHEMA_VERTICES_TAG = "schemaRelationships";
		private const string UNRECOGNIZED_VERTICES_TAG = "unrecognizedVertices";
		private static readonly string[] TABLE_LEVEL_VERTICES = new string[] {"PrimaryKeyConstraint", "ForeignKeyConstraint", "Trigger", "CheckConstraint", "IndexConstraint", "UniqueKeyConstraint"};
		private static readonly string[] SCHEMA_LEVEL_VERTICES = new string[] {"ExplicitRelationship", "ImplicitRelationship"};
		private static readonly string[] NESTED_VERTICES = new string[] {"Domain", "DomainPackage", "Database", "DatabaseVoid", "Schema", "Table", "Column", "StoredProcedurePackage", "StoredProcedure", "StoredProcedureParameter", "View"};
		
		public static IVertexHandler getDataModelerVertexHandler(System.Xml.XmlDocument document)
		{
			VertexHandler vertexHandler = new VertexHandler(document);
			// Table-level constraint and trigger vertices are grouped under a container element
			// inside each Table, and relationship vertices are grouped under one inside each
			// Schema.
			vertexHandler.defineContainerType(TABLE_VERTICES_TAG, "Table", TABLE_LEVEL_VERTICES);
			vertexHandler.defineContainerType(SCHEMA_VERTICES_TAG, "Schema", SCHEMA_LEVEL_VERTICES);
			vertexHandler.defineFullyNestableTypes(NESTED_VERTICES);
			vertexHandler.defineUnrecognizedVerticesElementName(UNRECOGNIZED_VERTICES_TAG);
			return vertexHandler;
		}
	}
}
