/*
 * Builds every item type from an engine entity code through this alias, so host item types and
 * engine codes share one numbering. Being const, each value is fixed into code compiled against
 * this class, so a change to an engine code reaches that code only when it is recompiled.
 */
using EntityType_Fields = com.rational.rose.dm.core.engine.EntityType_Fields;

namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces
{
	/// <summary>
	/// Item types of a host item. An item's type is what the engine's element identifier returns
	/// for it, so the types share the engine's entity codes; the bookkeeping and object-identity
	/// markers, which the engine never returns, follow after the last code.
	/// </summary>
	public class DublinTags_Renamed
	{
		/// <summary>
		/// Equal to the engine code, so a type read back from the engine's element identifier can
		/// be compared with these constants directly.
		/// </summary>
		public const int RELATIONSHIP = EntityType_Fields.relationship;
		public const int CHECK_CONSTRAINT = EntityType_Fields.checkConstraint;
		public const int COLUMN = EntityType_Fields.column;
		public const int DATABASE = EntityType_Fields.database;
		public const int IDENTIFYING_RELATIONSHIP = EntityType_Fields.identifyingRelationship;
		public const int FOREIGN_KEY = EntityType_Fields.foreignKey;
		public const int INDEX = EntityType_Fields.index;
		public const int NON_IDENTIFYING_RELATIONSHIP = EntityType_Fields.nonIdentifyingRelationship;
		public const int PACKAGE = EntityType_Fields._package;
		public const int RELATIONSHIP_ROLE = EntityType_Fields.relationshipRole;
		public const int SCHEMA = EntityType_Fields.schema;
		public const int SCHEMAS_ROOT = EntityType_Fields.schemaRoot;
		public const int TABLE = EntityType_Fields.table;
		public const int TRIGGER = EntityType_Fields.trigger;
		public const int UNIQUE_CONSTRAINT = EntityType_Fields.uniqueConstraint;
		public const int VIEW = EntityType_Fields.view;
		public const int DOMAIN = EntityType_Fields.domain;
		public const int DOMAIN_PACKAGE = EntityType_Fields.domainPackage;
		public const int DOMAIN_COLUMN = EntityType_Fields.domainColumn;
		public const int DOMAIN_CHECK_CONSTRAINT = EntityType_Fields.domainCheckConstraint;
		public const int GLOBAL_TYPES_ROOT = EntityType_Fields.globalTypesRoot;
		public const int STORED_PROCEDURE = EntityType_Fields.storedProcedure;
		public const int STORED_PROCEDURES_PACKAGE = EntityType_Fields.storedProcedurePackage;
		public const int DEPENDENCY = EntityType_Fields.dependency;
		public const int VIEW_COLUMN = EntityType_Fields.viewColumn;
		public const int VIEW_TRIGGER = EntityType_Fields.viewTrigger;
		/// <summary>
		/// An engine code of its own, kept apart from the object-model attribute type below.
		/// </summary>
		public const int OBJECT_IDENTITY_ATTRIBUTE = EntityType_Fields.attributeAsObjectIdentity;
		public const int VIEW_DEPENDENCY = EntityType_Fields.viewDependency;
		public const int TABLESPACE = EntityType_Fields.tableSpace;
		public const int TABLESPACE_DEPENDENCY = EntityType_Fields.tableSpaceDependency;
		public const int COMPONENT_VIEW_PACKAGE = EntityType_Fields.componentViewPackage;
		public const int COMPONENT_VIEW_ROOT = EntityType_Fields.componentViewRoot;
		public const int LOGICAL_VIEW_ROOT = EntityType_Fields.logicalViewRoot;
		/// <summary>
		/// The object model kinds also come from engine codes, so data model and object model items
		/// share one type space.
		/// </summary>
		public const int OMATTRIBUTE = EntityType_Fields.objectModelAttribute;
		public const int OMCLASS = EntityType_Fields.objectModelClass;
		public const int OMCOMPONENT = EntityType_Fields.objectModelComponent;
		public const int OMPACKAGE = EntityType_Fields.objectModelPackage;
		/// <summary>
		/// Maps to the engine's unknown code, so an item the engine reports as unknown has this
		/// type.
		/// </summary>
		public const int DUBLINITEM = EntityType_Fields.unknown;
		/// <summary>
		/// The markers are offsets past dataModelDiagram, which has no constant of its own here. If
		/// dataModelDiagram were 40, the three markers would be 41, 42 and 43. An engine code added
		/// after dataModelDiagram would take the same value as one of these markers.
		/// </summary>
		public const int DESIGN_ANCESTOR_BOOKKEEPING = EntityType_Fields.dataModelDiagram + 1;
		public const int OBSERVER_BOOKKEEPING = EntityType_Fields.dataModelDiagram + 2;
		/// <summary>
		/// This is the last marker, so a new one would take dataModelDiagram + 4.
		/// </summary>
		public const int OM_IDENTITY_CONSTRAINT = EntityType_Fields.dataModelDiagram + 3;
	}
}
