namespace com.rational.rose.dm.core.collaboration.interaction
{
	/// <summary>
	/// Holds the keys used to look up localized menu labels, operation names and entity names; each
	/// value equals its field name, so renaming a field's value breaks the lookup against the
	/// resource table.
	/// </summary>
	public struct ResourceIDs_Fields
	{
		/// <summary>Menu to display at the top of datamodeling windows.</summary>  
		public static readonly System.String DATA_MODEL_MENU = "DATA_MODEL_MENU";
		
		/// <summary>Submenu containing the NEW items, which generally create different things.</summary>  
		public static readonly System.String SUBMENU_NEW = "SUBMENU_NEW";
		
		/// <summary>Submenu containing the COMPARE items, which compare a data model's definition with something else, usually to synchronize them.</summary>  
		public static readonly System.String SUBMENU_COMPARE = "SUBMENU_COMPARE";
		
		/// <summary>Item on data modeling menu for creating a new Schema.</summary>  
		public static readonly System.String MAIN_NEW_SCHEMA = "MAIN_NEW_SCHEMA";
		
		/// <summary>Item on data modeling menu for reverse engineering against a database.</summary>  
		public static readonly System.String MAIN_REVERSE_ENGINEER = "MAIN_REVERSE_ENGINEER";
		
		/// <summary>Item on context sensitive menu for comparing a data model against a database or a DDL file.</summary>  
		public static readonly System.String COMPARE_AND_SYNC = "COMPARE_AND_SYNC";
		
		/// <summary>Item on context sensitive menu for generating a DDL file from a database.</summary>  
		public static readonly System.String FORWARD_ENGINEER = "FORWARD_ENGINEER";
		
		/// <summary>Item on New submenu for creating a new Check Constraint.</summary>  
		public static readonly System.String NEW_CHECK_CONSTRAINT = "NEW_CHECK_CONSTRAINT";
		
		/// <summary>Item on New submenu for creating a new Column.</summary>  
		public static readonly System.String NEW_COLUMN = "NEW_COLUMN";
		
		/// <summary>Item on New submenu for creating a new Database.</summary>  
		public static readonly System.String NEW_DATABASE = "NEW_DATABASE";
		
		/// <summary>Item on New submenu for creating a new Data Model Diagram.</summary>  
		public static readonly System.String NEW_DATA_MODEL_DIAGRAM = "NEW_DATA_MODEL_DIAGRAM";
		
		/// <summary>Item on New submenu for creating a new Package (in the OM).</summary>  
		public static readonly System.String NEW_PACKAGE = "NEW_PACKAGE";
		
		/// <summary>Item on New submenu for creating a new Relationship.</summary>  
		public static readonly System.String NEW_RELATIONSHIP = "NEW_RELATIONSHIP";
		
		/// <summary>Item on New submenu for creating a new Schema.</summary>  
		public static readonly System.String NEW_SCHEMA = "NEW_SCHEMA";
		
		/// <summary>Item on New submenu for creating a new Table.</summary>  
		public static readonly System.String NEW_TABLE = "NEW_TABLE";
		
		/// <summary>Item on New submenu for creating a new Trigger.</summary>  
		public static readonly System.String NEW_TRIGGER = "NEW_TRIGGER";
		
		/// <summary>Item on New submenu for creating a new Unique Constraint.</summary>  
		public static readonly System.String NEW_UNIQUE_CONSTRAINT = "NEW_UNIQUE_CONSTRAINT";
		
		/// <summary>Item on New submenu for creating a new View.</summary>  
		public static readonly System.String NEW_VIEW = "NEW_VIEW";
		
		/// <summary>Item on data modeling menu for creating a database model from an object model.</summary>  
		public static readonly System.String TRANSFORM_TO_DM = "TRANSFORM_TO_DM";
		
		/// <summary>Item on data modeling menu for creating an object model from a database model.</summary>  
		public static readonly System.String TRANSFORM_TO_OM = "TRANSFORM_TO_OM";
		
		/// <summary>Item on New submenu for creating a new Domain Package.</summary>  
		public static readonly System.String NEW_DOMAIN_PACKAGE = "NEW_DOMAIN_PACKAGE";
		
		/// <summary>Item on New submenu for creating a new Domain.</summary>  
		public static readonly System.String NEW_DOMAIN = "NEW_DOMAIN";
		
		/// <summary>Item on data modeling menu for creating a new domain package.</summary>  
		public static readonly System.String MAIN_NEW_DOMAIN_PACKAGE = "MAIN_NEW_DOMAIN_PACKAGE";
		
		/// <summary>Item on New submenu for creating a new stored procedure package.</summary>  
		public static readonly System.String NEW_STORED_PROCEDURE_PACKAGE = "NEW_STORED_PROCEDURE_PACKAGE";
		
		/// <summary>Item on New submenu for creating a new stored procedure.</summary>  
		public static readonly System.String NEW_STORED_PROCEDURE = "NEW_STORED_PROCEDURE";
		
		/// <summary>Item on context menu for setting an attribute as the object identity for a class.</summary>  
		public static readonly System.String SET_ATTRIBUTE_AS_OBJECT_IDENTITY = "SET_ATTRIBUTE_AS_OBJECT_IDENTITY";
		
		/// <summary>Item on New submenu for creating a new tablespace.</summary>  
		public static readonly System.String NEW_TABLESPACE = "NEW_TABLESPACE";
		
		/// <summary>Item on New submenu for creating a new store procedure package, version2.</summary>  
		public static readonly System.String NEW_STORED_PROCEDURE_PACKAGE_2 = "NEW_STORED_PROCEDURE_PACKAGE_2";
		
		/// <summary>
		/// Key for the display name of the logical view root in the model browser.
		/// </summary>
		public static readonly System.String LOGICAL_VIEW_ROOT_NAME = "LOGICAL_VIEW_ROOT_NAME";
		
		/// <summary>
		/// Key for the display name of the component view root in the model browser.
		/// </summary>
		public static readonly System.String COMPONENT_VIEW_ROOT_NAME = "COMPONENT_VIEW_ROOT_NAME";
		
		/// <summary>
		/// Key for the display name of the use case view root; the misspelled "VEW" is part of the
		/// key itself, so code and resource table must both keep it as written.
		/// </summary>
		public static readonly System.String USE_CASE_VEW_ROOT_NAME = "USE_CASE_VEW_ROOT_NAME";
		
		/// <summary>
		/// Key for the caption text of the main Rose window.
		/// </summary>
		public static readonly System.String ROSE_WINDOW_CAPTION = "ROSE_WINDOW_CAPTION";
		
		/// <summary>
		/// Key for a second main window caption, kept separate from ROSE_WINDOW_CAPTION so each can
		/// be matched on its own.
		/// </summary>
		public static readonly System.String RAINIER_ROSE_WINDOW_CAPTION = "RAINIER_ROSE_WINDOW_CAPTION";
		
		/// <summary>Operation name: add</summary>  
		public static readonly System.String ADD_OPERATION = "ADD_OPERATION";
		
		/// <summary>Operation name: analyze</summary>  
		public static readonly System.String ANALYZE_OPERATION = "ANALYZE_OPERATION";
		
		/// <summary>Operation name: compare to db</summary>  
		public static readonly System.String COMPARE_TO_DB_OPERATION = "COMPARE_TO_DB_OPERATION";
		
		/// <summary>Operation name: compare to ddl</summary>  
		public static readonly System.String COMPARE_TO_DDL_OPERATION = "COMPARE_TO_DDL_OPERATION";
		
		/// <summary>Operation name: delete</summary>  
		public static readonly System.String DELETE_OPERATION = "DELETE_OPERATION";
		
		/// <summary>Operation name: edit</summary>  
		public static readonly System.String EDIT_OPERATION = "EDIT_OPERATION";
		
		/// <summary>Operation name: forward engineer</summary>  
		public static readonly System.String FORWARD_ENGINEER_OPERATION = "FORWARD_ENGINEER_OPERATION";
		
		/// <summary>Operation name: report</summary>  
		public static readonly System.String REPORT_OPERATION = "REPORT_OPERATION";
		
		/// <summary>Operation name: reverse_engineer</summary>  
		public static readonly System.String REVERSE_ENGINEER_OPERATION = "REVERSE_ENGINEER_OPERATION";
		
		/// <summary>Operation name: transform_dm_to_om</summary>  
		public static readonly System.String TRANSFORM_DM_TO_OM_OPERATION = "TRANSFORM_DM_TO_OM_OPERATION";
		
		/// <summary>Operation name: transform_om_to_dm</summary>  
		public static readonly System.String TRANSFORM_OM_TO_DM_OPERATION = "TRANSFORM_OM_TO_DM_OPERATION";
		
		/// <summary>Operation name: update</summary>  
		public static readonly System.String UPDATE_OPERATION = "UPDATE_OPERATION";
		
		/// <summary>Operation name: set</summary>  
		public static readonly System.String SET_OPERATION = "SET_OPERATION";
		
		/// <summary>Operation name: Open spec</summary>  
		public static readonly System.String OPEN_SPECIFICATION = "OPEN_SPECIFICATION";
		
		/// <summary>Entity name: Check constraint</summary>  
		public static readonly System.String CHECK_CONSTRAINT_ENTITY = "CHECK_CONSTRAINT_ENTITY";
		
		/// <summary>Entity name: Column</summary>  
		public static readonly System.String COLUMN_ENTITY = "COLUMN_ENTITY";
		
		/// <summary>Entity name: Database</summary>  
		public static readonly System.String DATABASE_ENTITY = "DATABASE_ENTITY";
		
		/// <summary>Entity name: Index</summary>  
		public static readonly System.String INDEX_ENTITY = "INDEX_ENTITY";
		
		/// <summary>Entity name: many various kinds of things</summary>  
		public static readonly System.String MULTIPLE_TYPES_OF_ENTITIES = "MULTIPLE_TYPES_OF_ENTITIES";
		
		/// <summary>Entity name: object model class</summary>  
		public static readonly System.String OM_CLASS_ENTITY = "OM_CLASS_ENTITY";
		
		/// <summary>Entity name: object model package</summary>  
		public static readonly System.String OM_PACKAGE_ENTITY = "OM_PACKAGE_ENTITY";
		
		/// <summary>Entity name: package</summary>  
		public static readonly System.String PACKAGE_ENTITY = "PACKAGE_ENTITY";
		
		/// <summary>Entity name: Relationship</summary>  
		public static readonly System.String RELATIONSHIP_ENTITY = "RELATIONSHIP_ENTITY";
		
		/// <summary>Entity name: Relationship role</summary>  
		public static readonly System.String RELATIONSHIP_ROLE_ENTITY = "RELATIONSHIP_ROLE_ENTITY";
		
		/// <summary>Entity name: Schema</summary>  
		public static readonly System.String SCHEMA_ENTITY = "SCHEMA_ENTITY";
		
		/// <summary>Entity name: datamodel root</summary>  
		public static readonly System.String SCHEMA_ROOT_ENTITY = "SCHEMA_ROOT_ENTITY";
		
		/// <summary>Entity name: script</summary>  
		public static readonly System.String SCRIPT_ENTITY = "SCRIPT_ENTITY";
		
		/// <summary>Entity name: table</summary>  
		public static readonly System.String TABLE_ENTITY = "TABLE_ENTITY";
		
		/// <summary>Entity name: Trigger</summary>  
		public static readonly System.String TRIGGER_ENTITY = "TRIGGER_ENTITY";
		
		/// <summary>Entity name: Unique constraint</summary>  
		public static readonly System.String UNIQUE_CONSTRAINT_ENTITY = "UNIQUE_CONSTRAINT_ENTITY";
		
		/// <summary>Entity name: view</summary>  
		public static readonly System.String VIEW_ENTITY = "VIEW_ENTITY";
		
		/// <summary>Entity name: Domain</summary>  
		public static readonly System.String DOMAIN_ENTITY = "DOMAIN_ENTITY";
		
		/// <summary>Entity name: Domain package</summary>  
		public static readonly System.String DOMAIN_PACKAGE_ENTITY = "DOMAIN_PACKAGE_ENTITY";
		
		/// <summary>Entity name: Global Types</summary>  
		public static readonly System.String GLOBAL_TYPES_ROOT_ENTITY = "GLOBAL_TYPES_ROOT_ENTITY";
		
		/// <summary>Operation name: compare dm to om</summary>  
		public static readonly System.String COMPARE_DM_TO_OM = "COMPARE_DM_TO_OM";
		
		/// <summary>Operation name: Shortname enginner</summary>  
		public static readonly System.String SHORTNAME_ENGINEER = "SHORTNAME_ENGINEER";
		
		/// <summary>
		/// Key for the message shown when a requested function is not supported.
		/// </summary>
		public static readonly System.String UNSUPPORTED_FUNCTIONALITY = "UNSUPPORTED_FUNCTIONALITY";
		
		/// <summary>
		/// Key for the default name given to a newly created data model diagram.
		/// </summary>
		public static readonly System.String NEW_DATA_MODEL_DIAGRAM_NAME = "NEW_DATA_MODEL_DIAGRAM_NAME";
	}
}
