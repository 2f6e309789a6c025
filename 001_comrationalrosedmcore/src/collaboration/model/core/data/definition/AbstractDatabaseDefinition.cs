/*
 * Gives the default answers a database definition returns about what a target database allows,
 * each as a virtual member a concrete definition overrides one by one. Type questions go through
 * getIdentity and isOneOf, matching a type name exactly against fixed lists. queryMaxLength,
 * queryMaxPrecision and queryMaxScale build on the is...Configurable checks, so overriding a check
 * also changes the matching limit. Code lists come back as new sbyte arrays on each call.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	/// <summary>
	/// The rules every target database shares unless its definition overrides them: plain SQL
	/// constraints and triggers, no identity or computed columns, no stored procedure options,
	/// and no limits on lengths. Type rules read the type name held at the IDENTITY position.
	/// </summary>
	public abstract class AbstractDatabaseDefinition : IDatabaseDefinition
	{
		/// <summary>
		/// Both key nullability properties answer false by default; a definition whose database
		/// allows null key columns overrides them.
		/// </summary>
		public virtual bool PrimaryKeyNullable
		{
			get
			{
				return false;
			}
		}
		public virtual bool UniqueKeyNullable
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Every type rule below reaches the type name through this one read, so a native type
		/// whose IDENTITY entry is spelled differently from the listed names matches none of the
		/// lists.
		/// </summary>
		protected internal static string getIdentity(types.definition.INativeDataType nativeDataType)
		{
			return nativeDataType.getString(types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
		}
		
		/// <summary>
		/// Linear search with exact, case-sensitive equality: "varchar" does not match "VARCHAR". s
		/// must not be null, since Equals is called on it; an empty names array gives false.
		/// </summary>
		protected internal static bool isOneOf(string s, string[] names)
		{
			for (int i = 0; i < names.Length; i++)
				if (s.Equals(names[i]))
					return true;
			return false;
		}
		
		public virtual bool supportsTablespaces()
		{
			return true;
		}
		public virtual bool supportsIdentityColumns()
		{
			return false;
		}
		public virtual bool supportsComputedColumns()
		{
			return false;
		}
		public virtual bool supportsDeferrableConstraints()
		{
			return false;
		}
		public virtual bool supportsClusteredPrimaryKeys()
		{
			return true;
		}
		public virtual bool supportsClusteredUniqueConstraints()
		{
			return true;
		}
		/// <summary>
		/// Codes of ReferentialIntegrityRuleTypeEnumeration_Fields; by default only NO ACTION.
		/// </summary>
		public virtual sbyte[] enumerateParentDeleteDRIRules()
		{
			// A new array per call, so a caller can change the result without touching later
			// answers; the update rules below work the same way.
			return new sbyte[]{ 1};
		}
		public virtual sbyte[] enumerateParentUpdateDRIRules()
		{
			return new sbyte[]{ 1};
		}
		public virtual bool supportsConstraints()
		{
			return true;
		}
		public virtual int queryMaxIdentifierLength()
		{
			// 18 is the one finite default among the limits here; the check expression, trigger
			// and stored procedure body limits return INFINIT.
			return 18;
		}
		public virtual int queryMaxCheckExpression()
		{
			return IDatabaseDefinition_Fields.INFINIT;
		}
		public virtual int queryTriggerMaxReferencePartLength()
		{
			return IDatabaseDefinition_Fields.INFINIT;
		}
		public virtual int queryTriggerMaxActionBodyLength()
		{
			return IDatabaseDefinition_Fields.INFINIT;
		}
		public virtual int queryStoredProcedureMaxActionBodyLength()
		{
			return IDatabaseDefinition_Fields.INFINIT;
		}
		public virtual bool supportsStoredProcedureNullInputAction()
		{
			return false;
		}
		public virtual bool supportsTriggers()
		{
			return true;
		}
		/// <summary>
		/// Triggers are supported, but each finer trigger feature here answers false: trigger
		/// types, INSTEAD OF, per-column update, references, WHEN clause and granularity.
		/// </summary>
		public virtual bool supportsTriggerTypes()
		{
			return false;
		}
		public virtual bool supportsInsteadOfTrigger()
		{
			return false;
		}
		public virtual bool supportsPerColumnUpdateTrigger()
		{
			return false;
		}
		public virtual bool supportsTriggerReferencesClause()
		{
			return false;
		}
		public virtual bool supportsRowTriggerReference()
		{
			return false;
		}
		public virtual bool supportsTableTriggerReference()
		{
			return false;
		}
		public virtual bool supportTriggerWhenClause()
		{
			return false;
		}
		public virtual bool supportsTriggerGranularity()
		{
			return false;
		}
		public virtual bool canBeInKeyConstraint(types.definition.INativeDataType nativeDataType)
		{
			return true;
		}
		public virtual bool isPrecisionConfigurable(types.definition.INativeDataType nativeDataType)
		{
			// FLOAT takes a precision but not a scale, since isScaleConfigurable lists only
			// DECIMAL and NUMERIC: FLOAT gets INFINIT from queryMaxPrecision and 0 from
			// queryMaxScale.
			return isOneOf(getIdentity(nativeDataType), new string[]{"DECIMAL", "NUMERIC", "FLOAT"});
		}
		public virtual bool isScaleConfigurable(types.definition.INativeDataType nativeDataType)
		{
			return isOneOf(getIdentity(nativeDataType), new string[]{"DECIMAL", "NUMERIC"});
		}
		public virtual bool isLengthConfigurable(types.definition.INativeDataType nativeDataType)
		{
			return isOneOf(getIdentity(nativeDataType), new string[]{"CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "BIT", "BIT VARYING"});
		}
		public virtual bool canBeIdentity(types.definition.INativeDataType nativeDataType)
		{
			// Agrees with supportsIdentityColumns, also false here; the two are separate virtual
			// members, so each is overridden on its own.
			return false;
		}
		public virtual bool canBeBitData(types.definition.INativeDataType nativeDataType)
		{
			return false;
		}
		public virtual bool canHaveMultipleColumns(types.definition.INativeDataType nativeDataType)
		{
			return true;
		}
		public virtual bool canBeNullable(types.definition.INativeDataType nativeDataType)
		{
			return true;
		}
		public virtual bool canBeDefaulted(types.definition.INativeDataType nativeDataType)
		{
			return true;
		}
		public virtual bool canBeClustering(store.transitory.graph.models.data.IKeyConstraint keyConstraint)
		{
			// Follows supportsClusteredPrimaryKeys for any key constraint passed, whatever its
			// kind, so overriding that method changes this answer too.
			return supportsClusteredPrimaryKeys();
		}
		public virtual bool canBeFillFactor(store.transitory.graph.models.data.IKeyConstraint keyConstraint)
		{
			return false;
		}
		public virtual int queryMaxLength(types.definition.INativeDataType nativeDataType)
		{
			// For "VARCHAR" the result is INFINIT; for "INTEGER", which takes no length, it is 0.
			return isLengthConfigurable(nativeDataType) ? IDatabaseDefinition_Fields.INFINIT : 0;
		}
		public virtual int queryMaxPrecision(types.definition.INativeDataType nativeDataType)
		{
			return isPrecisionConfigurable(nativeDataType) ? IDatabaseDefinition_Fields.INFINIT : 0;
		}
		/// <summary>
		/// The scale cannot exceed the precision of the type.
		/// </summary>
		public virtual int queryMaxScale(types.definition.INativeDataType nativeDataType)
		{
			// The bound is the type's own PRECISION entry: a DECIMAL of precision 10 allows a
			// scale up to 10, while a type taking no scale gets 0, equal to queryMinScale.
			if (isScaleConfigurable(nativeDataType))
				return nativeDataType.getInteger(types.resolution.database.IDatabaseDataTypeResolver_Fields.PRECISION);
			return 0;
		}
		public virtual int queryMinScale(types.definition.INativeDataType nativeDataType)
		{
			return 0;
		}
		/// <summary>
		/// Codes of the default value kinds: 0 CURRENT_DATE, 1 UID, 2 CURRENT_PATH,
		/// 3 CURRENT_TIMESTAMP, 4 CURRENT_TIME, 5 CURRENT_USER, 9 NULL.
		/// </summary>
		public virtual sbyte[] queryDefaultValueType(types.definition.INativeDataType nativeDataType)
		{
			string s = getIdentity(nativeDataType);
			// The type name picks one code and NULL (9) ends every list: "TIME" gives {4, 9},
			// "NCHAR" gives {5, 9}, and a type not named here, such as "INTEGER", gives {9} alone.
			if (s.Equals("DATE"))
				return new sbyte[]{ 0, 9};
			else if (s.Equals("TIME"))
				return new sbyte[]{ 4, 9};
			else if (s.Equals("TIMESTAMP"))
				return new sbyte[]{ 3, 9};
			else if (isOneOf(s, new string[]{"CHAR", "VARCHAR", "NCHAR", "NVARCHAR"}))
				return new sbyte[]{ 5, 9};
			return new sbyte[]{ 9};
		}
		public virtual bool supportsStoredProcedurePackageGeneration()
		{
			return false;
		}
		public virtual bool supportsStoredProcedureDetermininstic()
		{
			return false;
		}
		public virtual bool supportsStoredProcedureReturnedNull()
		{
			return false;
		}
		public virtual bool supportsStoredProcedureReturnedTypeDeclarationConstraint()
		{
			return false;
		}
		public virtual bool supportsStoredProcedureParameterInitValue()
		{
			return false;
		}
		public virtual bool supportsStoredProcedureParameterStyle()
		{
			return false;
		}
		public virtual bool supportsStoredProcedureReturnType()
		{
			return false;
		}
		/// <summary>
		/// The only stored procedure option answering true by default; every other
		/// supportsStoredProcedure member here answers false.
		/// </summary>
		public virtual bool supportsStoredProcedureParameterDeclarationConstraint()
		{
			return true;
		}
		/// <summary> Codes: 0 Procedure, 1 Function.</summary>
		public virtual sbyte[] queryProcType()
		{
			return new sbyte[]{ 0, 1};
		}
		/// <summary> Codes: 0 SQL, 1 Java, 2 C, 3 OLE, 4 Assemble, 5 Cobol, 6 PLI.</summary>
		public virtual sbyte[] queryLanguage()
		{
			return new sbyte[]{ 0};
		}
		/// <summary> Codes: 0 DB2SQL, 1 GENERAL, 2 GENERAL_WITH_NULLS, 3 DB2GENRL, 4 DB2DARI,
		/// 5 Java.
		/// </summary>
		public virtual sbyte[] queryParameterStyle(sbyte procType, sbyte language)
		{
			// Ignores procType and language, so every combination gets the same single style.
			return new sbyte[]{ 0};
		}
		/// <summary> Codes of CheckOptionTypeEnumeration_Fields.</summary>
		public virtual sbyte[] enumerateCheckOptions()
		{
			return new sbyte[]{ 0, 1, 2};
		}
		public virtual bool supportsSnapshotViews()
		{
			return false;
		}
		public virtual bool supportsJoins()
		{
			return true;
		}
		public virtual bool supportsViewTriggers()
		{
			return false;
		}
		/// <summary>
		/// Tablespaces are supported, but their detail options all answer false by default: type,
		/// extent and prefetch size, managed-by, page size, buffer pool and default, as do the
		/// container sizes below.
		/// </summary>
		public virtual bool supportsTablespaceType()
		{
			return false;
		}
		public virtual bool supportsTablespaceExtentSize()
		{
			return false;
		}
		public virtual bool supportsTablespacePrefetchSize()
		{
			return false;
		}
		public virtual bool supportsTablespaceManagedBy()
		{
			return false;
		}
		public virtual bool supportsTablespacePageSize()
		{
			return false;
		}
		public virtual bool supportsTablespaceBufferPool()
		{
			return false;
		}
		public virtual bool supportsTablespaceDefault()
		{
			return false;
		}
		/// <summary> Codes of ITableSpace_TableSpaceTypeEnumeration.</summary>
		public virtual sbyte[] enumerateTableSpaceTypies()
		{
			return new sbyte[]{ 0};
		}
		public virtual bool supportsContainerMaxSize()
		{
			return false;
		}
		public virtual bool supportsContainerInitSize()
		{
			return false;
		}
		public virtual bool supportsContainerExtentSize()
		{
			return false;
		}
	}
}
