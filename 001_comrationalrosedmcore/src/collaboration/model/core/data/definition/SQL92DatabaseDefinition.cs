using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	/// <summary>
	/// ANSI SQL 92: deferrable constraints, all four referential actions and the view check
	/// options, but no tablespaces, clustering or triggers.
	/// </summary>
	public class SQL92DatabaseDefinition : AbstractDatabaseDefinition
	{
		public override bool UniqueKeyNullable
		{
			get
			{
				return true;
			}
		}
		public override bool supportsTablespaces()
		{
			return false;
		}
		public override bool supportsDeferrableConstraints()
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
			return new sbyte[]{ 0, 1, 3, 4};
		}
		public override sbyte[] enumerateParentUpdateDRIRules()
		{
			return new sbyte[]{ 0, 1, 3, 4};
		}
		public override bool supportsTriggers()
		{
			return false;
		}
	}
}
