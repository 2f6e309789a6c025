/*
 * SQL Server 6x capabilities, narrowed from SQLServerDatabaseDefinition by overriding answers.
 * Computed columns, trigger types, INSTEAD OF triggers, view triggers and stored procedure return
 * types are reported unsupported. The parent delete and update rule lists and the procedure type
 * list each shrink to a single code. Identity eligibility drops BIGINT. Every other answer is
 * inherited unchanged.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	public class SQLServer6xDatabaseDefinition : SQLServerDatabaseDefinition
	{
		public override bool supportsComputedColumns()
		{
			return false;
		}
		public override sbyte[] enumerateParentDeleteDRIRules()
		{
			return new sbyte[]{ 1};
		}
		public override sbyte[] enumerateParentUpdateDRIRules()
		{
			return new sbyte[]{ 1};
		}
		public override bool supportsTriggerTypes()
		{
			return false;
		}
		public override bool supportsInsteadOfTrigger()
		{
			return false;
		}
		public override bool canBeIdentity(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			int n;
			string s;
			// The identity type name must not be null, since Equals is called on it directly.
			// BIGINT is not accepted, unlike the base class. Example: NUMERIC with scale 0 returns
			// true, while NUMERIC with scale 2 returns false.
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			if (s.Equals("INT"))
				return true;
			else if (s.Equals("SMALLINT"))
				return true;
			else if (s.Equals("TINYINT"))
				return true;
			{
				if (s.Equals("DECIMAL") || s.Equals("NUMERIC"))
				{
					n = nativeDataType.getInteger(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.SCALE);
					if (n == 0)
						return true;
				}
				return false;
			}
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
