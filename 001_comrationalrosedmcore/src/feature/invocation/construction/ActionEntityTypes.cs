/*
 * Names the entity codes the feature executive factory can act on, grouped by operation. Every
 * constant is an alias of an EntityType_Fields code, and the same code recurs across operations.
 * For example, _ADD_TABLE, _EDIT_TABLE, _DELETE_TABLE, _UPDATE_TABLE and _TRANSFORM_TABLE all
 * equal EntityType_Fields.table. So an entity code alone does not identify the operation and has
 * to be read together with an ActionOperations code. Being const, each value is copied into the
 * code that uses it at compile time, so other assemblies see a change to EntityType_Fields only
 * once they are rebuilt.
 */
using EntityType_Fields = com.rational.rose.dm.core.engine.EntityType_Fields;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// The entity codes the feature executive factory tells apart within each operation, named
	/// _OPERATION_ENTITY. ActionContext passes the entity type of the feature descriptor through
	/// unchanged, so each is the EntityType code of its entity.
	/// </summary>
	public struct ActionEntityTypes
	{
		/// <summary>
		/// An add can name containers from domain package down to column, both relationship kinds,
		/// stored procedures, and views with their dependencies. Constraints, indexes, relationship
		/// roles and view columns have no add entry.
		/// </summary>
		public const int _ADD_DOMAIN_PACKAGE = EntityType_Fields.domainPackage;

		public const int _ADD_DOMAIN = EntityType_Fields.domain;

		public const int _ADD_SCHEMA = EntityType_Fields.schema;

		public const int _ADD_DATABASE = EntityType_Fields.database;

		public const int _ADD_TABLE_SPACE = EntityType_Fields.tableSpace;

		public const int _ADD_TABLE = EntityType_Fields.table;

		public const int _ADD_TRIGGER = EntityType_Fields.trigger;

		public const int _ADD_COLUMN = EntityType_Fields.column;

		public const int _ADD_NON_IDENTIFYING_RELATIONSHIP = EntityType_Fields.nonIdentifyingRelationship;

		public const int _ADD_IDENTIFYING_RELATIONSHIP = EntityType_Fields.identifyingRelationship;

		public const int _ADD_STORED_PROCEDURE_PACKAGE = EntityType_Fields.storedProcedurePackage;

		public const int _ADD_STORED_PROCEDURE = EntityType_Fields.storedProcedure;

		public const int _ADD_VIEW = EntityType_Fields.view;

		public const int _ADD_VIEW_DEPENDENCY = EntityType_Fields.viewDependency;

		/// <summary>
		/// Edit is the widest group: it also names the parts of domains and tables (domain columns,
		/// check, unique and foreign key constraints, indexes), relationship roles, and view
		/// columns and triggers.
		/// </summary>
		public const int _EDIT_DOMAIN_PACKAGE = EntityType_Fields.domainPackage;

		public const int _EDIT_DOMAIN = EntityType_Fields.domain;

		public const int _EDIT_DOMAIN_COLUMN = EntityType_Fields.domainColumn;

		public const int _EDIT_DOMAIN_CHECK_CONSTRAINT = EntityType_Fields.domainCheckConstraint;

		public const int _EDIT_SCHEMA = EntityType_Fields.schema;

		public const int _EDIT_DATABASE = EntityType_Fields.database;

		public const int _EDIT_TABLE_SPACE = EntityType_Fields.tableSpace;

		public const int _EDIT_TABLE = EntityType_Fields.table;

		public const int _EDIT_TRIGGER = EntityType_Fields.trigger;

		public const int _EDIT_CHECK_CONSTRAINT = EntityType_Fields.checkConstraint;

		public const int _EDIT_COLUMN = EntityType_Fields.column;

		public const int _EDIT_UNIQUE_CONSTRAINT = EntityType_Fields.uniqueConstraint;

		public const int _EDIT_FOREIGN_KEY = EntityType_Fields.foreignKey;

		public const int _EDIT_INDEX = EntityType_Fields.index;

		public const int _EDIT_RELATIONSHIP_ROLE = EntityType_Fields.relationshipRole;

		/// <summary>
		/// The generic relationship entry sits beside the identifying and non-identifying kinds;
		/// each is a separate EntityType field.
		/// </summary>
		public const int _EDIT_RELATIONSHIP = EntityType_Fields.relationship;

		public const int _EDIT_NON_IDENTIFYING_RELATIONSHIP = EntityType_Fields.nonIdentifyingRelationship;

		public const int _EDIT_IDENTIFYING_RELATIONSHIP = EntityType_Fields.identifyingRelationship;

		public const int _EDIT_STORED_PROCEDURE_PACKAGE = EntityType_Fields.storedProcedurePackage;

		public const int _EDIT_STORED_PROCEDURE = EntityType_Fields.storedProcedure;

		public const int _EDIT_VIEW = EntityType_Fields.view;

		public const int _EDIT_VIEW_DEPENDENCY = EntityType_Fields.viewDependency;

		public const int _EDIT_VIEW_COLUMN = EntityType_Fields.viewColumn;

		public const int _EDIT_VIEW_TRIGGER = EntityType_Fields.viewTrigger;

		public const int _DELETE_DOMAIN_PACKAGE = EntityType_Fields.domainPackage;

		public const int _DELETE_DOMAIN_COLUMN = EntityType_Fields.domainColumn;

		public const int _DELETE_DOMAIN_CHECK_CONSTRAINT = EntityType_Fields.domainCheckConstraint;

		public const int _DELETE_SCHEMA = EntityType_Fields.schema;

		public const int _DELETE_DATABASE = EntityType_Fields.database;

		public const int _DELETE_TABLE_SPACE = EntityType_Fields.tableSpace;

		/// <summary>
		/// This is the only constant in the struct that names the table-space dependency.
		/// </summary>
		public const int _DELETE_TABLE_SPACE_DEPENDENCY = EntityType_Fields.tableSpaceDependency;

		public const int _DELETE_TABLE = EntityType_Fields.table;

		public const int _DELETE_TRIGGER = EntityType_Fields.trigger;

		public const int _DELETE_CHECK_CONSTRAINT = EntityType_Fields.checkConstraint;

		public const int _DELETE_COLUMN = EntityType_Fields.column;

		public const int _DELETE_UNIQUE_CONSTRAINT = EntityType_Fields.uniqueConstraint;

		public const int _DELETE_FOREIGN_KEY = EntityType_Fields.foreignKey;

		public const int _DELETE_INDEX = EntityType_Fields.index;

		public const int _DELETE_RELATIONSHIP = EntityType_Fields.relationship;

		public const int _DELETE_NON_IDENTIFYING_RELATIONSHIP = EntityType_Fields.nonIdentifyingRelationship;

		public const int _DELETE_IDENTIFYING_RELATIONSHIP = EntityType_Fields.identifyingRelationship;

		public const int _DELETE_STORED_PROCEDURE_PACKAGE = EntityType_Fields.storedProcedurePackage;

		public const int _DELETE_STORED_PROCEDURE = EntityType_Fields.storedProcedure;

		public const int _DELETE_VIEW = EntityType_Fields.view;

		public const int _DELETE_VIEW_DEPENDENCY = EntityType_Fields.viewDependency;

		public const int _DELETE_VIEW_COLUMN = EntityType_Fields.viewColumn;

		public const int _DELETE_VIEW_TRIGGER = EntityType_Fields.viewTrigger;

		/// <summary>
		/// Update names relationships only through the generic relationship and role codes, not
		/// through the identifying and non-identifying kinds that edit and delete name.
		/// </summary>
		public const int _UPDATE_DOMAIN_PACKAGE = EntityType_Fields.domainPackage;

		public const int _UPDATE_DOMAIN_COLUMN = EntityType_Fields.domainColumn;

		public const int _UPDATE_DOMAIN_CHECK_CONSTRAINT = EntityType_Fields.domainCheckConstraint;

		public const int _UPDATE_SCHEMA = EntityType_Fields.schema;

		public const int _UPDATE_DATABASE = EntityType_Fields.database;

		public const int _UPDATE_TABLE = EntityType_Fields.table;

		public const int _UPDATE_TRIGGER = EntityType_Fields.trigger;

		public const int _UPDATE_CHECK_CONSTRAINT = EntityType_Fields.checkConstraint;

		public const int _UPDATE_COLUMN = EntityType_Fields.column;

		public const int _UPDATE_UNIQUE_CONSTRAINT = EntityType_Fields.uniqueConstraint;

		public const int _UPDATE_FOREIGN_KEY = EntityType_Fields.foreignKey;

		public const int _UPDATE_INDEX = EntityType_Fields.index;

		public const int _UPDATE_RELATIONSHIP_ROLE = EntityType_Fields.relationshipRole;

		public const int _UPDATE_RELATIONSHIP = EntityType_Fields.relationship;

		public const int _UPDATE_STORED_PROCEDURE_PACKAGE = EntityType_Fields.storedProcedurePackage;

		public const int _UPDATE_STORED_PROCEDURE = EntityType_Fields.storedProcedure;

		public const int _UPDATE_VIEW = EntityType_Fields.view;

		public const int _UPDATE_VIEW_DEPENDENCY = EntityType_Fields.viewDependency;

		public const int _UPDATE_VIEW_COLUMN = EntityType_Fields.viewColumn;

		public const int _UPDATE_VIEW_TRIGGER = EntityType_Fields.viewTrigger;

		/// <summary>
		/// The entity code picks what a reverse engineering reads: the database code or the script
		/// code.
		/// </summary>
		public const int _REVERSEENGINEER_DATABASE = EntityType_Fields.database;

		public const int _REVERSEENGINEER_SCRIPT = EntityType_Fields.script;

		/// <summary>
		/// Forward engineering takes one of three entity codes: schema, database or multipleTypes.
		/// </summary>
		public const int _FORWARDENGINEER_SCHEMA = EntityType_Fields.schema;

		public const int _FORWARDENGINEER_DATABASE = EntityType_Fields.database;

		public const int _FORWARDENGINEER_MULTIPLE_MULTIPLE = EntityType_Fields.multipleTypes;

		/// <summary>
		/// Compare is named only for the schema, as CompareExecutive works on the focal schema.
		/// </summary>
		public const int _COMPARE_DM_SCHEMA = EntityType_Fields.schema;

		/// <summary>
		/// Transform entries name data model elements (schema and table), while the object model to
		/// data model entries below name an object model package and class.
		/// </summary>
		public const int _TRANSFORM_SCHEMA = EntityType_Fields.schema;

		public const int _TRANSFORM_TABLE = EntityType_Fields.table;

		public const int _TRANSFORM_OM_TO_DM_OBJECT_MODELPACKAGE = EntityType_Fields.objectModelPackage;

		public const int _TRANSFORM_OM_TO_DM_OBJECT_MODELCLASS = EntityType_Fields.objectModelClass;

		/// <summary>
		/// Like compare, reporting is named only for the schema.
		/// </summary>
		public const int _REPORT_SCHEMA = EntityType_Fields.schema;

		/// <summary>
		/// The last three constants carry no prefix matching an ActionOperations code; their
		/// EntityType codes themselves name the action.
		/// </summary>
		public const int _SET_OBJECT_IDENTITY_ATTRIBUTES = EntityType_Fields.attributeAsObjectIdentity;

		public const int _SET_AS_NOT_OBJECT_IDENTITY_ATTRIBUTES = EntityType_Fields.attributeAsNotObjectIdentity;

		public const int _SHORTEN_NAME_ENGINE = EntityType_Fields.shortenNameEngine;
	}
}
