/*
 * Integer codes for kinds of model element, followed by upper-case aliases that reuse them.
 * Data-model kinds take small numbers from 1 to 34, while the object-model, view-root, diagram and
 * catch-all kinds sit from 61440 (0xF000) to 61449, so the two ranges never meet. Each alias is
 * bound to a lower-case constant rather than a literal, so editing a lower-case value moves its
 * alias with it.
 */
namespace com.rational.rose.dm.core.engine
{
    #region Namespace Imports


    #endregion

    /// <summary>
    /// Holds only constants; callers read them as EntityType_Fields.NAME and never need an
    /// instance.
    /// </summary>
    public struct EntityType_Fields
    {
        public const int association = 1;

        public const int checkConstraint = 2;

        public const int column = 3;

        public const int database = 4;

        public const int identifyingRelationship = 5;

        public const int foreignKey = 6;

        public const int index = 7;

        public const int nonIdentifyingRelationship = 8;

        public const int _package = 9;

        public const int relationship = 1;

        public const int relationshipRole = 10;

        public const int schema = 11;

        public const int schemaRoot = 12;

        public const int script = 13;

        public const int table = 14;

        public const int trigger = 15;

        public const int uniqueConstraint = 16;

        public const int view = 17;

        public const int domain = 18;

        public const int domainPackage = 19;

        public const int domainColumn = 20;

        public const int domainCheckConstraint = 21;

        public const int globalTypesRoot = 22;

        public const int parameter = 23;

        public const int storedProcedure = 24;

        public const int storedProcedurePackage = 25;

        public const int dependency = 26;

        public const int viewColumn = 27;

        public const int viewTrigger = 28;

        public const int attributeAsObjectIdentity = 29;

        public const int attributeAsNotObjectIdentity = 30;

        public const int viewDependency = 31;

        public const int tableSpace = 32;

        public const int tableSpaceDependency = 33;

        /// <summary>
        /// 34 is the highest code in the lower range.
        /// </summary>
        public const int shortenNameEngine = 34;

        public const int componentViewPackage = 61440;

        public const int componentViewRoot = 61441;

        public const int logicalViewRoot = 61442;

        public const int objectModelAttribute = 61443;

        public const int objectModelClass = 61444;

        public const int objectModelComponent = 61445;

        public const int objectModelPackage = 61446;

        public const int multipleTypes = 61447;

        public const int unknown = 61448;

        /// <summary>
        /// At 61449, dataModelDiagram is the largest code here.
        /// </summary>
        public const int dataModelDiagram = 61449;

        /// <summary>
        /// The names the element identifier reports its results under; each stands for the code
        /// of the same kind above. ROOT, the answer for an element no check recognises, is the
        /// unknown code; PRIMARY_KEY covers unique and primary-key constraints alike, and OID an
        /// attribute marked as object identity.
        /// </summary>
        public const int ROOT = unknown;

        public const int RELATIONSHIP = relationship;

        public const int RELATIONSHIP_ROLE = relationshipRole;

        public const int VIEW_DEPENDENCY = viewDependency;

        public const int TABLESPACE_DEPENDENCY = tableSpaceDependency;

        public const int OM_PACKAGE = objectModelPackage;

        public const int ROOT_SCHEMA = schemaRoot;

        /// <summary>
        /// Alias names do not always echo their targets: ROOT_SCHEMA reverses the words of
        /// schemaRoot, and ROOT_DOMAIN_PACKAGE maps to globalTypesRoot, which is 22.
        /// </summary>
        public const int ROOT_DOMAIN_PACKAGE = globalTypesRoot;

        public const int SCHEMA = schema;

        public const int DOMAIN_PACKAGE = domainPackage;

        public const int TABLE = table;

        public const int TABLESPACE = tableSpace;

        public const int DOMAIN = domain;

        public const int DOMAIN_COLUMN = domainColumn;

        public const int DOMAIN_CHECK_CONSTRAINT = domainCheckConstraint;

        public const int VIEW_COLUMN = viewColumn;

        public const int VIEW_TRIGGER = viewTrigger;

        public const int COLUMN = column;

        public const int PRIMARY_KEY = uniqueConstraint;

        public const int FOREIGN_KEY = foreignKey;

        public const int CHECK_CONSTRAINT = checkConstraint;

        public const int TRIGGER = trigger;

        public const int VIEW = view;

        public const int INDEX = index;

        public const int STORED_PROCEDURE_PACKAGE = storedProcedurePackage;

        public const int STORED_PROCEDURE = storedProcedure;

        public const int PARAMETER = parameter;

        public const int OID = attributeAsObjectIdentity;
    }
}
