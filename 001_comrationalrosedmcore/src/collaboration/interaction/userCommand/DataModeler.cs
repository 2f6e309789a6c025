/*
 * Holds only constants, each copied from EntityType_Fields, so a value read here always equals the
 * engine's code for that kind and compares directly with it; the private constructor leaves
 * nothing to create, and a change of an engine code carries over here on the next build.
 */
using EntityType_Fields = com.rational.rose.dm.core.engine.EntityType_Fields;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// The data-model element kinds the delete and edit command handlers name; each is the engine's
	/// entity code for that kind, which the feature descriptor carries to the feature executive
	/// factory.
	/// </summary>
	public class DataModeler
	{
		/// <summary>
		/// The plain column of a table, apart from the view and domain columns that have their own
		/// engine codes below.
		/// </summary>
		public const int TABLE_COLUMN = EntityType_Fields.column;

		public const int VIEW_COLUMN = EntityType_Fields.viewColumn;

		public const int VIEW_TRIGGER = EntityType_Fields.viewTrigger;

		public const int SCHEMA_ELEMENT = EntityType_Fields.schema;

		public const int DATABASE_ELEMENT = EntityType_Fields.database;

		public const int TABLE = EntityType_Fields.table;

		public const int VIEW = EntityType_Fields.view;

		public const int DOMAIN = EntityType_Fields.domain;

		public const int DOMAIN_PACKAGE = EntityType_Fields.domainPackage;

		public const int DOMAIN_COLUMN = EntityType_Fields.domainColumn;

		public const int DOMAIN_CHECK_CONSTRAINT = EntityType_Fields.domainCheckConstraint;

		public const int CHECK_CONSTRAINT = EntityType_Fields.checkConstraint;

		public const int FOREIGN_KEY = EntityType_Fields.foreignKey;

		public const int UNIQUE_CONSTRAINT = EntityType_Fields.uniqueConstraint;

		public const int INDEX = EntityType_Fields.index;

		public const int RELATIONSHIP = EntityType_Fields.relationship;

		public const int RELATIONSHIP_ROLE = EntityType_Fields.relationshipRole;

		public const int TRIGGER = EntityType_Fields.trigger;

		public const int TABLESPACE = EntityType_Fields.tableSpace;

		public const int TABLESPACE_DEPENDENCY = EntityType_Fields.tableSpaceDependency;

		public const int VIEW_DEPENDENCY = EntityType_Fields.viewDependency;

		public const int DEPENDENCY = EntityType_Fields.dependency;

		public const int STORED_PROCEDURE = EntityType_Fields.storedProcedure;

		public const int STORED_PROCEDURE_PACKAGE = EntityType_Fields.storedProcedurePackage;

		/// <summary>
		/// Private and empty, so the class cannot be created and serves only as a holder of these
		/// constants.
		/// </summary>
		private DataModeler()
		{
		}
	}
}
