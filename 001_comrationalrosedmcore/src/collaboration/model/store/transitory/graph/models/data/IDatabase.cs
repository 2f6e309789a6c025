using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.core.data.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A database in the model, owning its schemata and tablespaces and reporting which DBMS
	/// features it supports.
	/// </summary>
	public interface IDatabase:IAbstractDataModelElement
	{
		string DatabaseLocation{get; set; }
		
		/// <summary>
		/// DatabaseType is the settable code whose name comes from queryDatabaseTypeName; DBMS is
		/// read-only.
		/// </summary>
		sbyte DatabaseType{get; set; }
		
		sbyte DBMS{get; }
		
		string IdentifierDefinitionTablePrefix{get; set; }
		
		/// <summary>
		/// False for the placeholder created by IDataModel.addVoidDatabase.
		/// </summary>
		bool NotVoid{get; }
		
		/// <summary>
		/// Name maps used to shorten schema and tablespace names.
		/// </summary>
		NameHashMap SchemaShortenNameMap{get; }
		
		NameHashMap TableSpaceShortenNameMap{get; }
		
		int MaxLength { get; set; }
		
		string BufferPool { get; set; }
		
		/// <summary>
		/// Takes one of the EncodingEnumeration_Fields codes.
		/// </summary>
		sbyte Encoding { get; set; }
		
		string IndexBP { get; set; }
		
		string AsClause { get; set; }
		
		string StoGroup { get; set; }
		
		bool CreateSteExist { get; set; }
		
		/// <summary>
		/// Marker for forward engineering, which relies on enumerateFocalElements.
		/// </summary>
		bool VisitedByFE { get; set; }		
		
		/// <summary> Adds a new schema to this database using the specified schema as a
		/// template. All of the settings of the existing schema will be
		/// propogated to the new one.
		/// 
		/// </summary>
		/// <returns> the new schema
		/// </returns>
		ISchema addSchemaLike(ISchema schema);
		/// <summary> Adds a new schema to this database.</summary>
		ISchema addSchema();
		/// <summary> Adds a new schema to this database for the specified schema name.</summary>
		ISchema addSchema(string schemaName);
		/// <summary> Adds a new schema to this database for the specified schema name that
		/// has the specified unique identity.
		/// </summary>
		ISchema addSchema(string schemaName, IUniqueIdentity uniqueIdentity);
		/// <summary> Adds a new tablespace to this database using the specified tableSpace as a
		/// template. All of the settings of the existing tableSpace will be
		/// propogated to the new one.
		/// 
		/// </summary>
		/// <returns> the new tablespace
		/// </returns>
		ITableSpace addTableSpaceLike(ITableSpace tableSpace);
		/// <summary> Adds a new tableSpace to this database.</summary>
		ITableSpace addTableSpace();
		/// <summary> Adds a new tableSpace to this database for the specified schema name.</summary>
		ITableSpace addTableSpace(string tableSpaceName);
		/// <summary> Adds a new tableSpace to this database for the specified schema name that
		/// has the specified unique identity.
		/// </summary>
		ITableSpace addTableSpace(string tableSpaceName, IUniqueIdentity uniqueIdentity);
		/// <summary> Answeres true if this data model contains a schema for the specified
		/// schema name.
		/// 
		/// </summary>
		/// <returns> true if this data model contains a schema for the specified schema name
		/// </returns>
		bool containsSchema(string schemaName);
		/// <summary> Answeres true if this data model contains any schemata.</summary>
		bool containsSchemata();
		/// <summary> Answers true if this database contains the specified table.</summary>
		bool containsTable(ITable table);
		/// <summary> Answeres true if this data model contains a tableSpace for the specified
		/// tableSpace name.
		/// 
		/// </summary>
		/// <returns> true if this data model contains a tableSpace for the specified tableSpace name
		/// </returns>
		bool containsTableSpace(string tableSpaceName);
		/// <summary> Answeres true if this data model contains any tableSpaces.</summary>
		bool containsTableSpaces();
		/// <summary> Enumerate the schemata contained in this data model.</summary>
		void  enumerateSchemata(ISchemaConsumer schemaConsumer);
		/// <summary> Enumerate the tableSpaces contained in this data model.</summary>
		void  enumerateTableSpaces(ITableSpaceConsumer tableSpaceConsumer);
		/// <summary> Enumerate the focal elements for the traceability
		/// links in this database.  This is facilitated so that
		/// Forward Engineering can leverage this work.
		/// 
		/// </summary>
		/// <param name="dataModelVisitorAcceptorConsumer">the consumer of the focal elements
		/// 
		/// </param>
		void  enumerateFocalElements(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptorConsumer dataModelVisitorAcceptorConsumer);
        /// <summary> Returns the data type resolver for this data model.</summary>
        IDatabaseDataTypeResolver getDatabaseDataTypeResolver();
		/// <summary> Returns the database definition for this data model.</summary>
		IDatabaseDefinition getDatabaseDefinition();
		/// <summary> Returns the identifier definition for this data model.</summary>
		IIdentifierService getDatabaseIdentifierDefinition();
		/// <summary> Answeres the schema for the specified name, if any. 
		/// Otherwise, answers null.
		/// 
		/// </summary>
		/// <returns> the schema  with the specified name; null otherwise
		/// </returns>
		ISchema getSchema(string schemaName);
		/// <summary> Answeres the tableSpace for the specified name, if any. 
		/// Otherwise, answers null.
		/// 
		/// </summary>
		/// <returns> the tableSpace  with the specified name; null otherwise
		/// </returns>
		ITableSpace getTableSpace(string tableSpaceName);
		/// <summary> Initialize the identifier definition table and counter in this database's
		/// model. If the table exists, then this method does nothing.
		/// </summary>
		void  initializeIdentifierDefinitionWithNewCounter();
		/// <summary> Answer the database type name for the specified database type. If the
		/// database type is not supported, then an empty string is returned.
		/// </summary>
		string queryDatabaseTypeName(sbyte databaseType);
		/// <summary> Answers true if the database supports computed columns.</summary>
		bool querySupportsComputedColumns();
		/// <summary> Answers the names of the supported database types.</summary>
		string[] querySupportedDatabaseTypeNames();
		/// <summary> Answers true if the database supports deferrable constraints.</summary>
		bool querySupportsDeferrableConstraints();
		/// <summary> Answers true if the database supports identity columns.</summary>
		bool querySupportsIdentityColumns();
		/// <summary> Answers true if the database supports per column update triggers.</summary>
		bool querySupportsPerColumnUpdateTrigger();
		/// <summary> Answers true if the database supports the referencing clause in row triggers.</summary>
		bool querySupportsRowTriggerReference();
		/// <summary> Answers true if the database supports tablespaces.</summary>
		bool querySupportsTablespaces();
		/// <summary> Answers true if the database supports trigger granularity.</summary>
		bool querySupportsTriggerGranularity();
		/// <summary> Answers true if the database supports triggers.</summary>
		bool querySupportsTriggers();
		/// <summary> Answers true if the database supports specified trigger type.</summary>
		bool querySupportsTriggerTypes();
        /// <summary> Answers true if the database supports specified triggered action type.</summary>
        bool querySupportsInsteadOfTrigger();
		/// <summary> Answers true if the database supports referencing of tables that contain the
		/// triggered action.
		/// 
		/// </summary>
		/// <returns> true if the database supports
		/// </returns>
		bool querySupportsTableTriggerReference();

		/// <summary> Answers true if the database supports referencing clause in triggers.
		/// 
		/// </summary>
		/// <returns> true if the database supports
		/// </returns>
		bool querySupportsTriggerReferencesClause();

		/// <summary> Answers true if the database supports when clause in triggers.
		/// 
		/// </summary>
		/// <returns> true if the database supports
		/// </returns>
		bool querySupportTriggerWhenClause();

		/// <summary> Answers true if the database supports snapshot views.</summary>
		bool querySupportsSnapshotViews();
		/// <summary> Answers true if the database supports joins.</summary>
		bool querySupportsJoins();
		/// <summary> Answers true if the database supports view triggers.</summary>
		bool querySupportsViewTriggers();
		/// <summary> Answers true if the database supports tablespace type name.</summary>
		bool querySupportsTablespaceType();
		/// <summary> Answers true if the database supports extent size name.</summary>
		bool querySupportsTablespaceExtentSize();
		/// <summary> Answers true if the database supports prefetch size name.</summary>
		bool querySupportsTablespacePrefetchSize();
		/// <summary> Answers true if the database supports managed by name.</summary>
		bool querySupportsTablespaceManagedBy();
		/// <summary> Answers true if the database supports page size name.</summary>
		bool querySupportsTablespacePageSize();
		/// <summary> Answers true if the database supports buffer pool name.</summary>
		bool querySupportsTablespaceBufferPool();
		/// <summary> Answers true if the database supports tablespace default name.</summary>
		bool querySupportsTablespaceDefault();
		/// <summary> Answers true if the database supports container max size name.</summary>
		bool querySupportsContainerMaxSize();
		/// <summary> Answers true if the database supports container init size name.</summary>
		bool querySupportsContainerInitSize();
		/// <summary> Answers true if the database supports container extent size name.</summary>
		bool querySupportsContainerExtentSize();
		/// <summary> Remove this database from the data model.</summary>
		void  removeFromDataModel();
		/// <summary> Removes the schema for the specified name, if any. 
		/// 
		/// </summary>
		/// <returns> the removed schema  with the specified name
		/// </returns>
		ISchema removeSchema(string schemaName);
		/// <summary> Removes the tableSpace for the specified name, if any. 
		/// 
		/// </summary>
		/// <returns> the removed tableSpace  with the specified name
		/// </returns>
		ITableSpace removeTableSpace(string tableSpaceName);
    }
}
