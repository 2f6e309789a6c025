/*
 * Answers Oracle's capability questions by overriding the AbstractDatabaseDefinition queries with
 * constant flags, limits and code arrays. The type-dependent queries get the identity string from
 * getIdentity and compare it with lists of Oracle type names. The scale bounds are not kept
 * separately but are derived from isScaleConfigurable, so the two always agree. Nothing is stored
 * between calls, and each array-returning method builds a new array every time.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	/// <summary>
	/// Oracle (8.x and 9.x): deferrable constraints, index-organized (clustered) primary keys,
	/// packages, INSTEAD OF triggers and snapshot views.
	/// </summary>
	public class OracleDatabaseDefinition : AbstractDatabaseDefinition
	{
		public override bool UniqueKeyNullable
		{
			get
			{
				return true;
			}
		}
		public override bool supportsDeferrableConstraints()
		{
			return true;
		}
		public override bool supportsClusteredUniqueConstraints()
		{
			return false;
		}
		public override sbyte[] enumerateParentDeleteDRIRules()
		{
			return new sbyte[]{ 0, 1, 4};
		}
		/// <summary>
		/// Identifiers and trigger reference names share the same 30-character limit here.
		/// </summary>
		public override int queryMaxIdentifierLength()
		{
			return 30;
		}
		public override int queryTriggerMaxReferencePartLength()
		{
			return 30;
		}
		public override bool supportsTriggerTypes()
		{
			return true;
		}
		public override bool supportsInsteadOfTrigger()
		{
			return true;
		}
		public override bool supportsPerColumnUpdateTrigger()
		{
			return true;
		}
		public override bool supportsTriggerReferencesClause()
		{
			return true;
		}
		public override bool supportsRowTriggerReference()
		{
			return true;
		}
		public override bool supportTriggerWhenClause()
		{
			return true;
		}
		public override bool supportsTriggerGranularity()
		{
			return true;
		}
		public override bool canBeInKeyConstraint(types.definition.INativeDataType nativeDataType)
		{
			// Negated, so the long and large-object types in the list are refused as key columns,
			// and any other identity is accepted.
			return !isOneOf(getIdentity(nativeDataType), new string[]{"LONG", "LONG RAW", "BLOB", "CLOB", "NCLOB", "BFILE"});
		}
		public override bool isPrecisionConfigurable(types.definition.INativeDataType nativeDataType)
		{
			// NUMBER and FLOAT both take a precision, but only NUMBER takes a scale.
			return isOneOf(getIdentity(nativeDataType), new string[]{"NUMBER", "FLOAT"});
		}
		public override bool isScaleConfigurable(types.definition.INativeDataType nativeDataType)
		{
			return getIdentity(nativeDataType).Equals("NUMBER");
		}
		public override bool isLengthConfigurable(types.definition.INativeDataType nativeDataType)
		{
			return isOneOf(getIdentity(nativeDataType), new string[]{"CHAR", "VARCHAR", "VARCHAR2", "NCHAR", "NVARCHAR2", "RAW"});
		}
		public override bool canBeDefaulted(types.definition.INativeDataType nativeDataType)
		{
			return !isOneOf(getIdentity(nativeDataType), new string[]{"BFILE", "LONG RAW"});
		}
		public override int queryMaxLength(types.definition.INativeDataType nativeDataType)
		{
			string s = getIdentity(nativeDataType);
			// RAW shares the 2000 bound with CHAR and NCHAR, and the varying character types get
			// 4000. Any other identity, such as DATE, gives 0.
			if (isOneOf(s, new string[]{"CHAR", "NCHAR", "RAW"}))
				return 2000;
			else if (isOneOf(s, new string[]{"VARCHAR", "VARCHAR2", "NVARCHAR2"}))
				return 4000;
			return 0;
		}
		public override int queryMaxPrecision(types.definition.INativeDataType nativeDataType)
		{
			string s = getIdentity(nativeDataType);
			if (s.Equals("NUMBER"))
				return 38;
			else if (s.Equals("FLOAT"))
				return 126;
			return 0;
		}
		public override int queryMaxScale(types.definition.INativeDataType nativeDataType)
		{
			// The scale range follows isScaleConfigurable, so NUMBER gets -84 to 127 while FLOAT
			// and every other type get 0 to 0. Overriding isScaleConfigurable in a subclass
			// changes both bounds.
			return isScaleConfigurable(nativeDataType) ? 127 : 0;
		}
		public override int queryMinScale(types.definition.INativeDataType nativeDataType)
		{
			return isScaleConfigurable(nativeDataType) ? - 84 : 0;
		}
		public override sbyte[] queryDefaultValueType(types.definition.INativeDataType nativeDataType)
		{
			string s = getIdentity(nativeDataType);
			// Every result ends with code 9, and 9 alone is the answer for any type not listed.
			// DATE, the character types and NUMBER each put one more code in front; for example,
			// NUMBER gives {1, 9}. RAW is not in the character list, so it gets only {9}.
			if (s.Equals("DATE"))
				return new sbyte[]{ 0, 9};
			else if (isOneOf(s, new string[]{"CHAR", "VARCHAR", "VARCHAR2", "NCHAR", "NVARCHAR2"}))
				return new sbyte[]{ 5, 9};
			else if (s.Equals("NUMBER"))
				return new sbyte[]{ 1, 9};
			return new sbyte[]{ 9};
		}
		public override bool supportsStoredProcedurePackageGeneration()
		{
			return true;
		}
		public override bool supportsStoredProcedureDetermininstic()
		{
			return true;
		}
		public override bool supportsStoredProcedureParameterInitValue()
		{
			return true;
		}
		public override bool supportsStoredProcedureReturnType()
		{
			return true;
		}
		public override bool supportsStoredProcedureParameterDeclarationConstraint()
		{
			return false;
		}
		public override sbyte[] queryLanguage()
		{
			return new sbyte[]{ 0, 1, 2};
		}
		/// <summary> None and WITH CHECK OPTION, which the parser stores as 1. </summary>
		public override sbyte[] enumerateCheckOptions()
		{
			return new sbyte[]{ 0, 1};
		}
		public override bool supportsSnapshotViews()
		{
			return true;
		}
		public override bool supportsViewTriggers()
		{
			return true;
		}
		public override bool supportsTablespaceType()
		{
			return true;
		}
		/// <summary> Permanent and temporary.</summary>
		public override sbyte[] enumerateTableSpaceTypies()
		{
			return new sbyte[]{ 4, 5};
		}
		public override bool supportsContainerMaxSize()
		{
			return true;
		}
		public override bool supportsContainerInitSize()
		{
			return true;
		}
		public override bool supportsContainerExtentSize()
		{
			return true;
		}
	}
}
