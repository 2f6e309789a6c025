using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	/// <summary>
	/// DB2 6.x has no identity columns and no SQL procedures yet.
	/// </summary>
	public class DB26xDatabaseDefinition : DB2DatabaseDefinition
	{
		public override bool supportsIdentityColumns()
		{
			return false;
		}
		public override bool canBeIdentity(types.definition.INativeDataType nativeDataType)
		{
			return false;
		}
		public override sbyte[] queryLanguage()
		{
			return new sbyte[]{ 1, 2, 3};
		}
	}
}
