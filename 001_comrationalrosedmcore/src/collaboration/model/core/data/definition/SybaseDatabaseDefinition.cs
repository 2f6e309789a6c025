/*
 * Sybase capabilities, taken from SQLServerDatabaseDefinition with overrides. Tablespaces,
 * computed columns, trigger types, INSTEAD OF triggers, view triggers and procedure return types
 * are off. BIT columns cannot be nullable. Identity is limited to NUMERIC with scale 0. The parent
 * rule lists and procedure types are narrowed to single codes. Length, precision and scale answers
 * and key-constraint eligibility are inherited unchanged.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	public class SybaseDatabaseDefinition : SQLServerDatabaseDefinition
	{
		public override bool supportsTablespaces()
		{
			return false;
		}
		public override bool supportsComputedColumns()
		{
			return false;
		}
		public override bool canBeIdentity(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			int n;
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// Only NUMERIC can be an identity here. The integer types and DECIMAL, which the base
			// class accepts, all return false. Example: NUMERIC(12,0) is true and NUMERIC(12,2) is
			// false.
			if (s.Equals("NUMERIC"))
			{
				n = nativeDataType.getInteger(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.SCALE);
				if (n == 0)
					return true;
			}
			return false;
		}
		public override bool canBeNullable(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// BIT is the only type forced to be non-nullable. Every other type returns true, as in
			// the base class.
			if (s.Equals("BIT"))
				return false;
			return true;
		}
		public override sbyte[] queryDefaultValueType(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// Unlike the base, NTEXT is not in the character group and has no TIMESTAMP branch, so
			// both NTEXT and TIMESTAMP fall through to the single code 9.
			if (s.Equals("DATETIME") || s.Equals("SMALLDATETIME"))
				return new sbyte[]{ 0, 9};
			else if (s.Equals("CHAR") || s.Equals("VARCHAR") || s.Equals("NCHAR") || s.Equals("NVARCHAR") || s.Equals("TEXT"))
				return new sbyte[]{ 0, 5, 9};
			return new sbyte[]{ 9};
		}
		public override sbyte[] enumerateParentDeleteDRIRules()
		{
			return new sbyte[]{ 2};
		}
		public override sbyte[] enumerateParentUpdateDRIRules()
		{
			return new sbyte[]{ 2};
		}
		public override bool supportsTriggerTypes()
		{
			return false;
		}
		public override bool supportsInsteadOfTrigger()
		{
			return false;
		}
		public override bool supportsStoredProcedureReturnType()
		{
			return false;
		}
		public override sbyte[] queryProcType()
		{
			return new sbyte[]{ 0};
		}
		public override bool supportsViewTriggers()
		{
			return false;
		}
	}
}
