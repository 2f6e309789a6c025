/*
 * Tag names under which data-model properties are kept as tagged values. DMItem passes such a
 * name, together with the tool name, to the wrapped UML item's getTagValue and setTagValue. The
 * strings, not the field names, are the keys, so two fields with equal strings address one tag,
 * and changing a string changes which tag every reader and writer uses. Groups cover columns,
 * sequences, keys and constraints, databases, domains and schemas, naming counters and prefixes,
 * table spaces, triggers, views, relationships and stored procedures.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct Tags_Fields
	{
		public static readonly string Ordinal = "Ordinal";
		public static readonly string IsIdentity = "IsIdentity";
		public static readonly string IsUnique = "IsUnique";
		public static readonly string NullsAllowed = "NullsAllowed";
		public static readonly string Length = "Length";
		public static readonly string Scale = "Scale";
		public static readonly string ColumnType = "ColumnType";
		public static readonly string ForBitData = "ForBitData";
		public static readonly string DefaultValueType = "DefaultValueType";
		public static readonly string DefaultValue = "DefaultValue";
		/// <summary>
		/// SourceType_Fields lists strings such as Column and Migrated Foreign Key, and its name
		/// matches the SourceType key below.
		/// </summary>
		public static readonly string SourceId = "SourceId";
		public static readonly string SourceType = "SourceType";
		public static readonly string DependOnDomainName = "DependOnDomainName";
		public static readonly string DependOnDomainID = "DependOnDomainID";
		public static readonly string ExplicitNullable = "ExplicitNullable";
		/// <summary>
		/// Order and KeyOrder below both hold the string Order, so they read and write one and the
		/// same tag.
		/// </summary>
		public static readonly string Order = "Order";
		public static readonly string GenType = "GenType";
		/// <summary>
		/// These sequence keys start with a lower-case letter, for example startWith and
		/// incrementBy, unlike most keys here; use the field rather than retyping the text.
		/// </summary>
		public static readonly string StartWith = "startWith";
		public static readonly string Increment = "incrementBy";
		public static readonly string Cycle = "cycle";
		public static readonly string CacheValue = "cacheValue";
		public static readonly string MaxValue = "maxValue";
		public static readonly string MinValue = "minValue";
		/// <summary>
		/// StartWith, Increment, MaxValue and MinValue each have a matching Has key, while Cycle
		/// and CacheValue have none.
		/// </summary>
		public static readonly string HasStartWith = "hasStartWith";
		public static readonly string HasIncrement = "hasIncrement";
		public static readonly string HasMaxValue = "hasMaxValue";
		public static readonly string HasMinValue = "hasMinValue";
		public static readonly string IsConstraint = "IsConstraint";
		/// <summary>
		/// ConstraintType_Fields holds Primary Key, Foreign Key, Unique and Check, and its name
		/// matches this key.
		/// </summary>
		public static readonly string ConstraintType = "ConstraintType";
		public static readonly string IsCluster = "IsCluster";
		public static readonly string TableSpace = "TableSpace";
		public static readonly string FillFactor = "FillFactor";
		public static readonly string KeyList = "KeyList";
		public static readonly string Checkpredicate = "CheckPredicate";
		public static readonly string DeferalMode = "DeferalMode";
		/// <summary>
		/// IniitialCheckTime and InitialCheckTime below carry the same string, so both fields
		/// address one tag.
		/// </summary>
		public static readonly string IniitialCheckTime = "InitialCheckTime";
		public static readonly string KeyOrder = "Order";
		public static readonly string IsDatabase = "IsDatabase";
		/// <summary>
		/// IsRootDatabase, IsRootDomainPackage and IsRootSchema each sit beside a plain Is flag for
		/// the same kind, IsDatabase, IsDomainPackage and IsSchema.
		/// </summary>
		public static readonly string IsRootDatabase = "IsRootDatabase";
		public static readonly string TargetDatabase = "TargetDatabase";
		public static readonly string Location = "Location";
		public static readonly string IsCreateExplicit = "IsCreateExplicit";
		public static readonly string BufferPool = "BufferPool";
		public static readonly string IndexBP = "IndexBP";
		public static readonly string AsClause = "AsClause";
		public static readonly string StoGroup = "StoGroup";
		/// <summary>
		/// Encoding and ENCODING below hold the same string Encoding, so they address one tag.
		/// </summary>
		public static readonly string Encoding = "Encoding";
		public static readonly string dmDomain = "dmDomain";
		public static readonly string IsDomain = "IsDomain";
		public static readonly string PersistToServer = "PersistToServer";
		public static readonly string dmDomainPackage = "dmDomainPackage";
		public static readonly string IsRootDomainPackage = "IsRootDomainPackage";
		public static readonly string IsDomainPackage = "IsDomainPackage";
		public static readonly string DBMS = "DBMS";
		/// <summary>
		/// Every prefix key below has a counter of the same stem, but the Database, DomainPackage,
		/// Schema and Column counters have no matching prefix key.
		/// </summary>
		public static readonly string DatabaseCounter = "DatabaseCounter";
		public static readonly string DomainPackageCounter = "DomainPackageCounter";
		public static readonly string SchemaCounter = "SchemaCounter";
		public static readonly string DomainCounter = "DomainCounter";
		public static readonly string TableCounter = "TableCounter";
		public static readonly string ViewCounter = "ViewCounter";
		public static readonly string JoinCounter = "JoinCounter";
		public static readonly string ColumnCounter = "ColumnCounter";
		public static readonly string TriggerCounter = "TriggerCounter";
		public static readonly string IndexCounter = "IndexCounter";
		public static readonly string ConstraintCounter = "ConstraintCounter";
		public static readonly string PrimaryKeyCounter = "PrimaryKeyCounter";
		public static readonly string ForeignKeyCounter = "ForeignKeyCounter";
		public static readonly string StoredProcedurePackageCounter = "StoredProcedurePackageCounter";
		public static readonly string StoredProcedureCounter = "StoredProcedureCounter";
		public static readonly string StoredProcedureParameterCounter = "StoredProcedureParameterCounter";
		public static readonly string TableSpaceCounter = "TableSpaceCounter";
		public static readonly string ContainerCounter = "ContainerCounter";
		public static readonly string DomainPrefix = "DomainPrefix";
		public static readonly string TablePrefix = "TablePrefix";
		public static readonly string ViewPrefix = "ViewPrefix";
		public static readonly string JoinPrefix = "JoinPrefix";
		public static readonly string TriggerPrefix = "TriggerPrefix";
		public static readonly string IndexPrefix = "IndexPrefix";
		public static readonly string ConstraintPrefix = "ConstraintPrefix";
		public static readonly string PrimaryKeyPrefix = "PrimaryKeyPrefix";
		public static readonly string ForeignKeyPrefix = "ForeignKeyPrefix";
		public static readonly string StoredProcedurePackagePrefix = "StoredProcedurePackagePrefix";
		public static readonly string StoredProcedurePrefix = "StoredProcedurePrefix";
		public static readonly string StoredProcedureParameterPrefix = "StoredProcedureParameterPrefix";
		public static readonly string TableSpacePrefix = "TableSpacePrefix";
		public static readonly string ContainerPrefix = "ContainerPrefix";
		public static readonly string IsIndex = "IsIndex";
		public static readonly string UsingBlock = "UsingBlock";
		/// <summary>
		/// The key text FreePage is also the value Free_Fields.FreePage, so the same string appears
		/// both as a tag name and as a tag value.
		/// </summary>
		public static readonly string FreePage = "FreePage";
		/// <summary>
		/// GBPCache and GbpCache differ only in letter case, so whether they reach one tag depends
		/// on how the UML item compares names.
		/// </summary>
		public static readonly string GBPCache = "GBPCache";
		public static readonly string Close = "Close";
		public static readonly string Defer = "Defer";
		public static readonly string Copy = "Copy";
		public static readonly string PieceSize = "PieceSize";
		public static readonly string PieceSizeType = "PieceSizeType";
		public static readonly string ClusterBlock = "ClusterBlock";
		/// <summary>
		/// dmItem, ShortenNameEngine and SourceId carry the same strings as the fields of the
		/// objectmodel Tags_Fields.
		/// </summary>
		public static readonly string dmItem = "dmItem";
		public static readonly string DMName = "DMName";
		public static readonly string ShortenNameEngine = "ShortenNameEngine";
		public static readonly string dmSchema = "dmSchema";
		public static readonly string IsRootSchema = "IsRootSchema";
		public static readonly string IsSchema = "IsSchema";
		/// <summary>
		/// DatabaseID and DatabaseId below differ only in the case of the last letter, the same
		/// situation as GBPCache and GbpCache.
		/// </summary>
		public static readonly string IDMPackage_DatabaseID = "DatabaseID";
		public static readonly string DatabaseId = "DatabaseId";
		public static readonly string IsStoredProcedurePackage = "IsStoredProcedurePackage";
		public static readonly string IsPackage = "IsPackage";
		public static readonly string IsPackageWrapped = "IsPackageWrapped";
		public static readonly string IsPackageBodyWrapped = "IsPackageBodyWrapped";
		public static readonly string IsTable = "IsTable";
		public static readonly string Synonymns = "Synonymns";
		public static readonly string TableSpaceID = "TableSpaceID";
		/// <summary>
		/// Upper-case field names here hold mixed-case values; Audit_Fields, DataCapture_Fields and
		/// Encoding_Fields list strings for tags with these names.
		/// </summary>
		public static readonly string AUDIT = "Audit";
		public static readonly string DATA_CAPTURE = "DataCapture";
		public static readonly string ENCODING = "Encoding";
		public static readonly string HAS_LIKE_STATEMENT = "HasLikeStatemenet";
		public static readonly string LIKE_TABLENAME = "LikeTableName";
		public static readonly string LIKE_INCLUDE_IDENTITY = "LikeIncludeIdentity";
		public static readonly string LIKE_COLUMN_ATTR = "LikeColumnAttr";
		public static readonly string IsTableSpace = "IsTableSpace";
		public static readonly string TableSpaceType = "TableSpaceType";
		public static readonly string IsDefault = "IsDefault";
		public static readonly string ExtentSize = "ExtentSize";
		public static readonly string PrefetchSize = "PrefetchSize";
		public static readonly string PageSize = "PageSize";
		public static readonly string ManagedBy = "ManagedBy";
		public static readonly string ContaineryList = "ContainerList";
		public static readonly string PctFree = "PctFree";
		public static readonly string Define = "Define";
		public static readonly string Log = "Log";
		public static readonly string GbpCache = "GbpCache";
		public static readonly string TrackMod = "TrackMod";
		public static readonly string IsMemberCluster = "IsMemberCluster";
		public static readonly string DSSize = "DSSize";
		public static readonly string NumParts = "NumParts";
		public static readonly string PartitionList = "PartitionList";
		public static readonly string IsPartsMemberCluster = "IsPartsMemberCluster";
		public static readonly string SegSize = "SegSize";
		/// <summary>
		/// LockSize, LockMax, Compress and LockPart share their names with LockSize_Fields,
		/// LockMax_Fields, Compress_Fields and LockPart_Fields.
		/// </summary>
		public static readonly string LockSize = "LockSize";
		public static readonly string LockMax = "LockMax";
		public static readonly string Compress = "Compress";
		public static readonly string LockPart = "LockPart";
		public static readonly string MaxRows = "MaxRows";
		public static readonly string IsTableSpaceDependency = "IsTableSpaceDependency";
		public static readonly string IsTrigger = "IsTrigger";
		/// <summary>
		/// TriggerType_Fields lists Before, After and further strings, and its name matches this
		/// key.
		/// </summary>
		public static readonly string TriggerType = "TriggerType";
		public static readonly string TriggerReferencePart = "TriggerReferncePart";
		/// <summary>
		/// Each of the three event kinds has its own boolean-named key, so a trigger can carry any
		/// mix of insert, update and delete flags.
		/// </summary>
		public static readonly string IsInsertEvent = "IsInsertEvent";
		public static readonly string IsUpdateEvent = "IsUpdateEvent";
		public static readonly string IsDeleteEvent = "IsDeleteEvent";
		public static readonly string InitialCheckTime = "InitialCheckTime";
		/// <summary>
		/// Old and new references exist for both table and row, four keys in all.
		/// </summary>
		public static readonly string RefOldTable = "RefOldTable";
		public static readonly string RefNewTable = "RefNewTable";
		public static readonly string RefOldRow = "RefOldRow";
		public static readonly string RefNewRow = "RefNewRow";
		public static readonly string IsRow = "IsRow";
		public static readonly string WhenClause = "WhenClause";
		public static readonly string IsView = "IsView";
		public static readonly string SelectClause = "SelectClause";
		public static readonly string IsUpdateable = "IsUpdateable";
		/// <summary>
		/// CheckOptionType_Fields lists None, Local and Cascade, and its name matches this key.
		/// </summary>
		public static readonly string CheckOption = "CheckOption";
		public static readonly string IsSnapShot = "IsSnapShot";
		public static readonly string WhereClause = "WhereClause";
		/// <summary>
		/// Field case does not predict value case: isDistinct holds IsDistinct, while IsInParameter
		/// holds isInParameter.
		/// </summary>
		public static readonly string isDistinct = "IsDistinct";
		public static readonly string IsViewDependency = "IsViewDependency";
		public static readonly string SupplierType = "SupplierType";
		public static readonly string IsParameter = "IsParameter";
		public static readonly string IsInParameter = "isInParameter";
		public static readonly string IsOutParameter = "isOutParameter";
		public static readonly string OperationID = "OperationID";
		public static readonly string IsRelationship = "IsRelationship";
		public static readonly string RIMethod = "RIMethod";
		/// <summary>
		/// Each of the four rule keys here has a companion key ending in Name, so a rule is kept
		/// under two tags.
		/// </summary>
		public static readonly string ParentUpdateRule = "ParentUpdateRule";
		public static readonly string ParentUpdateRuleName = "ParentUpdateRuleName";
		public static readonly string ParentDeleteRule = "ParentDeleteRule";
		public static readonly string ParentDeleteRuleName = "ParentDeleteRuleName";
		public static readonly string ChildInsertRestrict = "ChildInsertRestrict";
		public static readonly string ChildInsertRestrictName = "ChildInsertRestrictName";
		public static readonly string ChildMultiplicity = "ChildMultiplicity";
		public static readonly string ChildMultiplicityName = "ChildMultiplicityName";
		public static readonly string ConstraintName = "ConstraintName";
		public static readonly string IsStoredProcedure = "IsStoredProcedure";
		public static readonly string Language = "Language";
		public static readonly string IsWrapped = "IsWrapped";
		public static readonly string ProcType = "ProcType";
		public static readonly string IsDeterministic = "IsDeterministic";
		/// <summary>
		/// ParameterStyleType_Fields lists DB2SQL and DB2GENERAL under a name that matches this
		/// key.
		/// </summary>
		public static readonly string ParameterStyle = "ParameterStyle";
		public static readonly string ReturnedNull = "ReturnedNull";
		public static readonly string ExternalName = "ExternalName";
		public static readonly string IsAuxTable = "IsAuxTable";
		public static readonly string TableID = "TableID";
		public static readonly string Partition = "Partition";
		/// <summary>
		/// AuxType_Fields lists AUX and Auxiliary, and its name matches this key.
		/// </summary>
		public static readonly string AuxType = "AuxType";
	}
}
