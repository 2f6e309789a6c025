/*
 * Oracle 7x overrides of the Oracle definition: key constraints are never clusterable, deferrable
 * constraints and clustered primary keys are reported unsupported, and the parent-delete rule and
 * query-language code lists are narrowed.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	public class Oracle7xDatabaseDefinition : OracleDatabaseDefinition
	{
		public override bool canBeClustering(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraint keyConstraint)
		{
			return false;
		}
		public override sbyte[] enumerateParentDeleteDRIRules()
		{
			return new sbyte[]{ 0, 1};
		}
		public override bool supportsDeferrableConstraints()
		{
			return false;
		}
		public override bool supportsClusteredPrimaryKeys()
		{
			return false;
		}
		public override sbyte[] queryLanguage()
		{
			return new sbyte[]{ 0, 2};
		}
	}
}
