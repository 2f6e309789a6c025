/*
 * SQL Server 7x capabilities on top of SQLServerDatabaseDefinition. The overrides match the 6x
 * class except that computed columns are not overridden, so they stay supported through the base
 * class. Trigger types, INSTEAD OF triggers, view triggers and procedure return types are turned
 * off. The rule and procedure type lists shrink to one code each.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	public class SQLServer7xDatabaseDefinition : SQLServerDatabaseDefinition
	{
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
			// BIGINT is rejected here, while the base class accepts it. A DECIMAL or NUMERIC type
			// qualifies only when its scale is 0. Example: DECIMAL(9,0) is true and DECIMAL(9,3)
			// is false.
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
