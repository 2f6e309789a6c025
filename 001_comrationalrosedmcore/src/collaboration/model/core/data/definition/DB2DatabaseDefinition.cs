/*
 * Answers DB2's capability questions for the data modeller by overriding the
 * AbstractDatabaseDefinition queries. Most overrides return a constant flag, number or array of
 * codes. The data-type queries get the type's identity string from getIdentity and compare it with
 * fixed lists of DB2 type names. DB26xDatabaseDefinition and DB2mvsDatabaseDefinition derive from
 * this class and override some of these answers. The methods keep no state, so they can be called
 * in any order, and each array-returning call builds a new array.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	/// <summary>
	/// DB2 Universal Database (7.x): identity columns, tablespaces with containers, full
	/// trigger syntax and external stored procedures.
	/// </summary>
	public class DB2DatabaseDefinition : AbstractDatabaseDefinition
	{
		public override bool supportsIdentityColumns()
		{
			return true;
		}
		public override bool supportsClusteredPrimaryKeys()
		{
			return false;
		}
		public override bool supportsClusteredUniqueConstraints()
		{
			return false;
		}
		public override sbyte[] enumerateParentDeleteDRIRules()
		{
			return new sbyte[]{ 0, 1, 2, 4};
		}
		public override sbyte[] enumerateParentUpdateDRIRules()
		{
			return new sbyte[]{ 1, 2};
		}
		public override int queryMaxCheckExpression()
		{
			return 3800;
		}
		public override int queryTriggerMaxReferencePartLength()
		{
			return 18;
		}
		public override int queryTriggerMaxActionBodyLength()
		{
			return 32672;
		}
		public override bool supportsStoredProcedureNullInputAction()
		{
			return true;
		}
		public override bool supportsTriggerTypes()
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
		public override bool supportsTableTriggerReference()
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
			// The result is negated, so the large-object and long types in the list, plus
			// DATALINK, are refused as key columns, and any other identity is accepted, including
			// names this class never mentions.
			return !isOneOf(getIdentity(nativeDataType), new string[]{"BLOB", "CLOB", "DBCLOB", "LONG VARCHAR", "LONG VARGRAPHIC", "DATALINK"});
		}
		public override bool isLengthConfigurable(types.definition.INativeDataType nativeDataType)
		{
			// Only these seven types let the user set a length, and queryMaxLength below gives a
			// nonzero bound for each of them.
			return isOneOf(getIdentity(nativeDataType), new string[]{"CHAR", "VARCHAR", "GRAPHIC", "VARGRAPHIC", "BLOB", "CLOB", "DBCLOB"});
		}
		public override bool canBeIdentity(types.definition.INativeDataType nativeDataType)
		{
			// SMALLINT, INTEGER and BIGINT always qualify. DECIMAL and NUMERIC qualify only when
			// their SCALE value is 0, so DECIMAL(10,0) gives true and DECIMAL(10,2) gives false.
			// Every other identity gives false.
			string s = getIdentity(nativeDataType);
			if (isOneOf(s, new string[]{"SMALLINT", "INTEGER", "BIGINT"}))
				return true;
			if (s.Equals("DECIMAL") || s.Equals("NUMERIC"))
				return nativeDataType.getInteger(types.resolution.database.IDatabaseDataTypeResolver_Fields.SCALE) == 0;
			return false;
		}
		public override bool canBeBitData(types.definition.INativeDataType nativeDataType)
		{
			return isOneOf(getIdentity(nativeDataType), new string[]{"CHAR", "VARCHAR", "LONG VARCHAR"});
		}
		public override bool canBeDefaulted(types.definition.INativeDataType nativeDataType)
		{
			// DATALINK is the only type refused a default value.
			return !getIdentity(nativeDataType).Equals("DATALINK");
		}
		public override int queryMaxLength(types.definition.INativeDataType nativeDataType)
		{
			string s = getIdentity(nativeDataType);
			// Names are matched with string.Equals, which compares exactly and is case-sensitive.
			// For example, VARCHAR gives 32672 and BLOB or CLOB give 2147483647, which is
			// int.MaxValue.
			if (s.Equals("CHAR"))
				return 254;
			else if (s.Equals("VARCHAR"))
				return 32672;
			else if (s.Equals("GRAPHIC"))
				return 127;
			else if (s.Equals("VARGRAPHIC"))
				return 16336;
			else if (s.Equals("BLOB") || s.Equals("CLOB"))
				return 2147483647;
			else if (s.Equals("DBCLOB"))
				return 1073741823;
			// Any identity not named above falls through to 0. That includes INTEGER, and also
			// LONG VARCHAR, which canBeBitData accepts.
			return 0;
		}
		public override int queryMaxPrecision(types.definition.INativeDataType nativeDataType)
		{
			string s = getIdentity(nativeDataType);
			if (s.Equals("DECIMAL") || s.Equals("NUMERIC"))
				return 31;
			else if (s.Equals("FLOAT"))
				return 53;
			// Only DECIMAL and NUMERIC (31) and FLOAT (53) have a precision bound, and every other
			// identity gives 0.
			return 0;
		}
		public override bool supportsStoredProcedureDetermininstic()
		{
			return true;
		}
		public override bool supportsStoredProcedureReturnedNull()
		{
			return true;
		}
		public override bool supportsStoredProcedureParameterStyle()
		{
			return true;
		}
		public override bool supportsStoredProcedureReturnType()
		{
			return true;
		}
		public override sbyte[] queryLanguage()
		{
			return new sbyte[]{ 0, 1, 2, 3};
		}
		/// <summary>
		/// Java routines take JAVA or DB2GENRL, C procedures the four C styles, everything else
		/// DB2SQL.
		/// </summary>
		public override sbyte[] queryParameterStyle(sbyte procType, sbyte language)
		{
			// The codes are compared as raw sbyte values. Language 1 gets {5, 3} whatever procType
			// is, and language 2 gets four styles only when procType is 0. Every other pair,
			// including language 2 with another procType, falls back to the single style 0.
			if (language == 1)
				return new sbyte[]{ 5, 3};
			if (language == 2 && procType == 0)
				return new sbyte[]{ 0, 1, 2, 4};
			return new sbyte[]{ 0};
		}
		public override bool supportsTablespaceType()
		{
			return true;
		}
		public override bool supportsTablespaceExtentSize()
		{
			return true;
		}
		public override bool supportsTablespacePrefetchSize()
		{
			return true;
		}
		public override bool supportsTablespaceManagedBy()
		{
			return true;
		}
		public override bool supportsTablespacePageSize()
		{
			return true;
		}
		public override bool supportsTablespaceBufferPool()
		{
			return true;
		}
		/// <summary> Regular, long, system temporary and user temporary.</summary>
		public override sbyte[] enumerateTableSpaceTypies()
		{
			return new sbyte[]{ 1, 6, 2, 3};
		}
		public override bool supportsContainerInitSize()
		{
			return true;
		}
	}
}
