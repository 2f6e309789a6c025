/*
 * Gathers the string keys under which element properties are named, grouped by element kind in the
 * comments between them, for code that stores or looks up properties by name. Every member is a
 * const string, so the compiler copies each value into any assembly that uses it; changing a value
 * means rebuilding those assemblies, or they keep matching the old key. Casing differs from key to
 * key, with camelCase, PascalCase and underscores all present, so each value must be copied
 * exactly rather than guessed from its constant's name.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Only constants are declared here, so they are reached through the type name and an instance
	/// carries nothing.
	/// </summary>
	public struct Shape_Fields
	{
		//Index checkbox-specific
		public const System.String AUX_TYPE = "aux_type";
		//Foreign Key-specific
		public const System.String TABLE_NAME = "tableName";
		//Table Space-specific
		public const System.String PARTITION = "partition";
		//Table-specific
		public const System.String INVARIANT_CONDITION = "invariantCondition";
		//Column-specific
		public const System.String ORDINAL_POSITION = "ordinalPosition";
		public const System.String IS_DERIVED = "isDerived";
		public const System.String DERIVATION_EXPRESSION = "derivationExpression";
		public const System.String IS_ASSOCIATED_WITH_DOMAIN = "isAssociatedWithDomain";
		/// <summary>
		/// Unlike its neighbours this value starts with a capital, so under ordinal comparison
		/// "explicitNullable" would be a different key; it is also separate from IS_NULLABLE.
		/// </summary>
		public const System.String EXPLICIT_NULLABLE = "ExplicitNullable";
		/// <summary>
		/// A separate key from ORDINAL_POSITION ("ordinalPosition"), so a value stored under one is
		/// not found under the other.
		/// </summary>
		public const System.String COLUMN_ORDER = "columnOrder";
		public const System.String GENERATED_TYPE = "generatedType";
		public const System.String START_WITH = "startWith";
		public const System.String INCREMENT_BY = "incrementBy";
		public const System.String CYCLE = "cycle";
		public const System.String CACHE_VALUE = "cacheValue";
		public const System.String MAX_VALUE = "maxValue";
		public const System.String MIN_VALUE = "minValue";
		/// <summary>
		/// The four HAS_ keys carry the same suffixes as START_WITH, INCREMENT_BY, MAX_VALUE and
		/// MIN_VALUE; CYCLE and CACHE_VALUE have no HAS_ partner.
		/// </summary>
		public const System.String HAS_START_WITH = "hasStartWith";
		public const System.String HAS_INCREMENT_BY = "hasIncrementBy";
		public const System.String HAS_MAX_VALUE = "hasMaxValue";
		public const System.String HAS_MIN_VALUE = "hasMinValue";
		public const System.String DEFAULT_VALUE = "defaultValue";
		public const System.String IS_NULLABLE = "isNullable";
		public const System.String IS_IDENTITY = "isIdentity";
		public const System.String IS_FOR_BIT_DATA = "isForBitData";
		public const System.String DATA_TYPE_IDENTITY = "dataTypeIdentity";
		public const System.String DATA_TYPE_SIZE = "dataTypeSize";
		public const System.String DATA_TYPE_SCALE = "dataTypeScale";
		public const System.String DATA_TYPE_PRECISION = "dataTypePrecision";
		//Check Box
		public const System.String IS_DEFERRABLE = "isDeferrable";
		public const System.String IS_INITIALLY_DEFERRED = "isInitiallyDeferred";
		//Database-specific
		public const System.String DEVICE = "device";
		public const System.String MAX_SIZE = "maxSize";
		public const System.String INIT_SIZE = "initSize";
		public const System.String DATABASE_LOCATION = "databaseLocation";
		public const System.String DATABASE_TYPE = "databaseType";
		/// <summary>
		/// Differs from BUFFER_POOL ("bufferPool") only in the case of its first letter. Ordinal
		/// comparison keeps the two apart, while a lookup built with
		/// StringComparer.OrdinalIgnoreCase would treat them as one key.
		/// </summary>
		public const System.String BUFFERPOOL = "BufferPool";
		public const System.String INDEXBP = "IndexBP";
		public const System.String ASCLAUSE = "AsClause";
		public const System.String STOGROUP = "StoGroup";
		/// <summary>
		/// Likewise differs from ITablespace_ENCODING ("encoding") only by the case of its first
		/// letter.
		/// </summary>
		public const System.String ENCODING = "Encoding";
		public const System.String PERSIST_TO_SERVER = "PersistToServer";
		//Unique Constraint-specific
		public const System.String IS_UNIQUE = "isUnique";
		//Constraint-specific
		public const System.String VOID_DOMAIN_NAME = "voidDomainName";
		public const System.String DBMS = "DBMS";
		public const System.String IS_IDENTIFYING_RELATIONSHIP = "isIdentifyingRelationship";
		public const System.String IS_UNIQUE_CONSTRAINT_ROLE_MULTIPLICITY_ONE = "isUniqueConstraintRoleMultiplicityOne";
		//Primary Key-specific
		public const System.String IS_INDEX_CLUSTERED = "isIndexClustered";
		public const System.String INDEX_FILL_FACTOR = "indexFillFactor";
		public const System.String IS_INDEX_UNIQUE = "isIndexUnique";
		public const System.String USING_BLOCK = "UsingBlock";
		/// <summary>
		/// Differs from ITablespace_FREEPAGE ("freePage") only by the case of the P, so the two
		/// collide under case-insensitive lookup.
		/// </summary>
		public const System.String FREEPAGE = "freepage";
		public const System.String GBPCACHE = "GBPCache";
		public const System.String CLOSE = "close";
		public const System.String DEFER = "defer";
		public const System.String COPY = "copy";
		/// <summary>
		/// These two keys are lower case with underscores, unlike the camelCase keys around them.
		/// </summary>
		public const System.String PIECESIZE_NUM = "piecesize_num";
		public const System.String PIECESIZE_TYPE = "piecesize_type";
		public const System.String CLUSTER_BLOCK = "cluster_block";
		//Join-specific
		public const System.String JOIN_TYPE = "joinType";
		public const System.String ELEMENT_A = "elementA";
		public const System.String ELEMENT_B = "elementB";
		public const System.String CONDITION = "condition";
		//Value Constraint-specific
		public const System.String INTEGER = "integer";
		public const System.String CONSTANT = "constant";
		//Reference Constraint-specific
		public const System.String UNIQUE_CONSTRAINT_ROLE_NAME = "uniqueConstraintRoleName";
		public const System.String REFERENCE_CONSTRAINT_ROLE_NAME = "referenceConstraintRoleName";
		public const System.String REFERENTIAL_INTEGRITY_ENFORCEMENT_METHOD = "referentialIntegrityEnforcementMethod";
		public const System.String REFERENTIAL_INTEGRITY_UPDATE_RULE_TYPE = "referentialIntegrityUpdateRuleType";
		public const System.String REFERENTIAL_INTEGRITY_DELETE_RULE_TYPE = "referentialIntegrityDeleteRuleType";
		/// <summary>
		/// The _RULE_NAME keys sit beside the _RULE_TYPE keys above, so update and delete rules
		/// each have two separate keys.
		/// </summary>
		public const System.String REFERENTIAL_INTEGRITY_UPDATE_RULE_NAME = "referentialIntegrityUpdateRuleName";
		public const System.String REFERENTIAL_INTEGRITY_DELETE_RULE_NAME = "referentialIntegrityDeleteRuleName";
		public const System.String REFERENTIAL_INTEGRITY_MULTIPLICITY_NAME = "referentialIntegrityMultiplicityName";
		public const System.String REFERENTIAL_INTEGRITY_INSERT_RESTRICTION_NAME = "referentialIntegrityInsertRestrictionName";
		public const System.String HAS_REFERENTIAL_INTEGRITY_INSERT_RESTRICTION = "hasReferentialIntegrityInsertRestriction";
		/// <summary>
		/// The upper bound has three keys (enforcement flag, bound flag and value), while the lower
		/// bound has only a value key.
		/// </summary>
		public const System.String HAS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_ENFORCEMENT = "hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement";
		public const System.String IS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND = "isReferenceConstraintRoleMultiplicityUpperBound";
		public const System.String REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_VALUE = "referenceConstraintRoleMultiplicityUpperBoundValue";
		public const System.String REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_LOWER_BOUND_VALUE = "referenceConstraintRoleMultiplicityLowerBoundValue";
		//Procedure-specific
		public const System.String EXTERNAL_NAME = "externalName";
		public const System.String RETURNED_NULL = "returnedNull";
		public const System.String PARAMETER_STYLE = "parameterStyle";
		public const System.String IS_DETERMINISTIC = "isDeterministic";
		public const System.String PROC_TYPE = "procType";
		public const System.String LANGUAGE = "language";
		/// <summary>
		/// A separate key from DEFAULT_VALUE ("defaultValue"), so the value and its type are stored
		/// apart.
		/// </summary>
		public const System.String DEFAULT_VALUE_TYPE = "defaultValueType";
		public const System.String RETURN_TYPE = "returnType";
		//Package-specific
		public const System.String IS_PACKAGE = "isPackage";
		//Stored Procedure-specific
		public const System.String INIT_VALUE = "initValue";
		//Parameter-specific
		public const System.String PARAMETER_DIRECTION_TYPE = "parameterDirectionType";
		public const System.String TABLESPACE_NAME = "tablespaceName";
		//Table-specific
		public const System.String AUDIT = "Audit";
		/// <summary>
		/// A second Table-specific group; its values are PascalCase, unlike INVARIANT_CONDITION in
		/// the first group.
		/// </summary>
		public const System.String DATA_CAPTURE = "DataCapture";
		//Like statement-specific
		public const System.String ERASE = "Erase";
		/// <summary>
		/// The Like_ values mix capitals and underscores, such as Has_Like_Statement, so they must
		/// be matched character for character.
		/// </summary>
		public const System.String HAS_LIKE_STATEMENT = "Has_Like_Statement";
		public const System.String LIKE_TABLENAME = "Like_Tablename";
		public const System.String LIKE_INCLUDE_IDENTITY = "Like_Include_Identity";
		public const System.String LIKE_COLUMN_ATTR = "Like_Column_Attr";
		//ITablespace interface-specific
		public const System.String ITablespace_FREEPAGE = "freePage";
		public const System.String ITablespace_ENCODING = "encoding";
		//Tablespace-specific
		public const System.String TABLE_SPACE_TYPE = "tableSpaceType";
		public const System.String IS_DEFAULT = "isDefault";
		public const System.String BUFFER_POOL = "bufferPool";
		public const System.String EXTENT_SIZE = "extentSize";
		public const System.String PREFETCH_SIZE = "prefetchSize";
		public const System.String PAGE_SIZE = "pageSize";
		public const System.String MANAGED_BY = "managedBy";
		public const System.String DEFINE = "define";
		public const System.String PCTFREE = "pctFree";
		public const System.String LOG = "log";
		public const System.String TRACKMOD = "trackmod";
		//Tablespace_MPP-specific
		public const System.String IS_MEMBER_CLUSTER = "isMemberCluster";
		//Tablespace-specific
		public const System.String DSSIZE = "dsSize";
		/// <summary>
		/// NUMPARTS and PARTITION_LIST are keys separate from PARTITION ("partition") in the Table
		/// Space group near the top.
		/// </summary>
		public const System.String NUMPARTS = "numParts";
		public const System.String PARTITION_LIST = "partitionList";
		/// <summary>
		/// Separate from IS_MEMBER_CLUSTER just above, with a different value.
		/// </summary>
		public const System.String IS_PARTS_MEMBER_CLUSTER = "isPartsMemberCluster";
		public const System.String SEGSIZE = "segSize";
		public const System.String LOCKSIZE = "lockSize";
		public const System.String LOCKMAX = "lockMax";
		public const System.String COMPRESS = "compress";
		public const System.String LOCKPART = "lockPart";
		//For Luw Database - Table Space
		public const System.String MAXROWS = "maxRows";
		//Trigger-specific
		public const System.String TRIGGER_TYPE = "triggerType";
		public const System.String IS_UPDATE_EVENT = "isUpdateEvent";
		public const System.String IS_INSERT_EVENT = "isInsertEvent";
		public const System.String IS_DELETE_EVENT = "isDeleteEvent";
		public const System.String IS_ROW = "isRow";
		public const System.String ACTION_BODY = "actionBody";
		/// <summary>
		/// These share their constant names with the two members of
		/// TriggerReferencingEnumeration_Fields; the qualifying type decides which constant a
		/// reference resolves to, so the prefix matters when editing.
		/// </summary>
		public const System.String REFERENCE_OLD_TABLE = "referenceOldTable";
		public const System.String REFERENCE_NEW_TABLE = "referenceNewTable";
		public const System.String REFERENCE_OLD_ROW = "referenceOldRow";
		public const System.String REFERENCE_NEW_ROW = "referenceNewRow";
		public const System.String WHEN_CLAUSE = "whenClause";
		//View-specific
		public const System.String SQL_STATEMENT = "sqlStatement";
		/// <summary>
		/// The view keys mirror by name the six IView properties SQLStatement, Updateable,
		/// CheckOption, SnapShot, WhereClause and Distinct; IS_SNAPSHOT's value capitalises the S
		/// of Shot.
		/// </summary>
		public const System.String IS_UPDATEABLE = "isUpdateable";
		public const System.String CHECKOPTION = "checkOption";
		public const System.String IS_SNAPSHOT = "isSnapShot";
		public const System.String WHERE_CLAUSE = "whereClause";
		public const System.String IS_DISTINCT = "isDistinct";
		//Model-specific
		public const System.String DATA_MODEL_ELEMENT_NAME = "dataModelElementName";
		/// <summary>
		/// The two model keys share the prefix dataModelElement, which no other key here uses.
		/// </summary>
		public const System.String DATA_MODEL_ELEMENT_COMMENT = "dataModelElementComment";
	}
}
