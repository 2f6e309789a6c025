namespace com.rational.rose.dm.core.engine
{
    #region Namespace Imports


    #endregion

    /// <summary>
    /// Unlike EntityOperation, these are plain codes, not bit flags, and relationship shares the
    /// value 1 with association.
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

        /// <summary>
        /// This has the same value as association, so a switch cannot have cases for both and a
        /// lookup by value cannot tell them apart.
        /// </summary>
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

        public const int shortenNameEngine = 34;

        /// <summary>
        /// The values from 61440 upward, 0xF000 in hex, form a separate range for object-model and
        /// other non-data-model kinds.
        /// </summary>
        public const int componentViewPackage = 61440;

        public const int componentViewRoot = 61441;

        public const int logicalViewRoot = 61442;

        public const int objectModelAttribute = 61443;

        public const int objectModelClass = 61444;

        public const int objectModelComponent = 61445;

        public const int objectModelPackage = 61446;

        public const int multipleTypes = 61447;

        public const int unknown = 61448;

        public const int dataModelDiagram = 61449;
    }
}
