/*
 * Answers capability and limit questions about a target database. Feature checks are parameterless
 * bool methods. Per-type checks take an INativeDataType, so their answers can differ from one
 * native type to another. The clustering and fill-factor checks take a key constraint from the
 * transitory graph model instead. Lists of allowed values, such as referential rules, default
 * value types, procedure types, languages, check options and tablespace types, come back as sbyte
 * arrays.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	public interface IDatabaseDefinition
	{
		// Properties
		bool PrimaryKeyNullable
		{get;}
		/// <summary>
		/// Together with PrimaryKeyNullable above, these two read-only flags tell whether key
		/// columns may hold null.
		/// </summary>
		bool UniqueKeyNullable
		{get;}

		// Methods
		bool supportsTablespaces();
		bool supportsIdentityColumns();
		bool supportsComputedColumns();
		bool supportsDeferrableConstraints();
		bool supportsClusteredPrimaryKeys();
		bool supportsClusteredUniqueConstraints();
		/// <summary>
		/// Allowed delete and update referential rules come back as sbyte code arrays, one array
		/// for each rule kind.
		/// </summary>
		sbyte[] enumerateParentDeleteDRIRules();
		sbyte[] enumerateParentUpdateDRIRules();
		bool supportsConstraints();
		/// <summary>
		/// Length limits for identifiers, check expressions, trigger reference parts, and trigger
		/// and stored procedure action bodies, each as an int.
		/// </summary>
		int queryMaxIdentifierLength();
		int queryMaxCheckExpression();
		int queryTriggerMaxReferencePartLength();
		int queryTriggerMaxActionBodyLength();
		int queryStoredProcedureMaxActionBodyLength();
		bool supportsStoredProcedureNullInputAction();
		bool supportsTriggers();
		bool supportsTriggerTypes();
		bool supportsInsteadOfTrigger();
		bool supportsPerColumnUpdateTrigger();
		bool supportsTriggerReferencesClause();
		bool supportsRowTriggerReference();
		bool supportsTableTriggerReference();
		bool supportTriggerWhenClause();
		bool supportsTriggerGranularity();
		/// <summary>
		/// Questions asked per native data type; a caller checks each type separately rather than
		/// once for the whole database.
		/// </summary>
		bool canBeInKeyConstraint(types.definition.INativeDataType nativeDataType);
		bool isPrecisionConfigurable(types.definition.INativeDataType nativeDataType);
		bool isScaleConfigurable(types.definition.INativeDataType nativeDataType);
		bool isLengthConfigurable(types.definition.INativeDataType nativeDataType);
		bool canBeIdentity(types.definition.INativeDataType nativeDataType);
		bool canBeBitData(types.definition.INativeDataType nativeDataType);
		bool canHaveMultipleColumns(types.definition.INativeDataType nativeDataType);
		bool canBeNullable(types.definition.INativeDataType nativeDataType);
		bool canBeDefaulted(types.definition.INativeDataType nativeDataType);
		/// <summary>
		/// These two take a key constraint rather than a data type, so the answer can depend on the
		/// constraint itself.
		/// </summary>
		bool canBeClustering(store.transitory.graph.models.data.IKeyConstraint keyConstraint);
		bool canBeFillFactor(store.transitory.graph.models.data.IKeyConstraint keyConstraint);
		/// <summary>
		/// Numeric bounds for one native type: maximum length, maximum precision, and maximum and
		/// minimum scale.
		/// </summary>
		int queryMaxLength(types.definition.INativeDataType nativeDataType);
		int queryMaxPrecision(types.definition.INativeDataType nativeDataType);
		int queryMaxScale(types.definition.INativeDataType nativeDataType);
		int queryMinScale(types.definition.INativeDataType nativeDataType);
		/// <summary>
		/// Returns sbyte codes for the default value types allowed for the given native type.
		/// </summary>
		sbyte[] queryDefaultValueType(types.definition.INativeDataType nativeDataType);
		bool supportsStoredProcedurePackageGeneration();
		bool supportsStoredProcedureDetermininstic();
		bool supportsStoredProcedureReturnedNull();
		bool supportsStoredProcedureReturnedTypeDeclarationConstraint();
		bool supportsStoredProcedureParameterInitValue();
		bool supportsStoredProcedureParameterStyle();
		bool supportsStoredProcedureReturnType();
		bool supportsStoredProcedureParameterDeclarationConstraint();
		sbyte[] queryProcType();
		sbyte[] queryLanguage();
		/// <summary>
		/// Takes one procedure type and one language, each an sbyte, the same element type that
		/// queryProcType and queryLanguage return, so the styles are asked for each pair.
		/// </summary>
		sbyte[] queryParameterStyle(sbyte procType, sbyte language);
		sbyte[] enumerateCheckOptions();
		bool supportsSnapshotViews();
		bool supportsJoins();
		bool supportsViewTriggers();
		/// <summary>
		/// Flags for which tablespace settings the database accepts.
		/// </summary>
		bool supportsTablespaceType();
		bool supportsTablespaceExtentSize();
		bool supportsTablespacePrefetchSize();
		bool supportsTablespaceManagedBy();
		bool supportsTablespacePageSize();
		bool supportsTablespaceBufferPool();
		bool supportsTablespaceDefault();
		sbyte[] enumerateTableSpaceTypies();
		/// <summary>
		/// Flags for which container size settings the database accepts.
		/// </summary>
		bool supportsContainerMaxSize();
		bool supportsContainerInitSize();
		bool supportsContainerExtentSize();
	}
}
