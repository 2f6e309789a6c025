using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	/// <summary>
	/// DB2 for OS/390 5.x has neither identity columns nor triggers.
	/// </summary>
	public class DB2mvs5xDatabaseDefinition : DB2mvsDatabaseDefinition
	{
		public override bool supportsIdentityColumns()
		{
			return false;
		}
		public override bool canBeIdentity(types.definition.INativeDataType nativeDataType)
		{
			return false;
		}
		public override bool supportsTriggers()
		{
			return false;
		}
	}
}
