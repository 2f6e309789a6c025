using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	/// <summary>
	/// DB2 for OS/390 (6.x): the DB2 rules, with tablespaces in buffer pools instead of
	/// containers, host language procedures and only the cascaded view check option.
	/// </summary>
	public class DB2mvsDatabaseDefinition : DB2DatabaseDefinition
	{
		public override sbyte[] queryLanguage()
		{
			return new sbyte[]{ 2, 4, 5, 6};
		}
		public override sbyte[] queryParameterStyle(sbyte procType, sbyte language)
		{
			return new sbyte[]{ 0, 1, 2};
		}
		public override bool supportsTableTriggerReference()
		{
			return false;
		}
		public override sbyte[] enumerateCheckOptions()
		{
			return new sbyte[]{ 0, 2};
		}
		public override bool supportsTablespaceExtentSize()
		{
			return false;
		}
		public override bool supportsTablespacePrefetchSize()
		{
			return false;
		}
		public override bool supportsTablespaceManagedBy()
		{
			return false;
		}
		public override bool supportsTablespacePageSize()
		{
			return false;
		}
		/// <summary> Regular, large and LOB.</summary>
		public override sbyte[] enumerateTableSpaceTypies()
		{
			return new sbyte[]{ 1, 8, 9};
		}
		public override bool supportsContainerInitSize()
		{
			return false;
		}
	}
}
