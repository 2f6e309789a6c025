/*
 * Marks a unique constraint as a primary key: construction passes name, identity and columns
 * unchanged to UniqueConstraint, and the kind queries answer primary key true and unique key
 * false.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class PrimaryKeyConstraint:UniqueConstraint, IPrimaryKeyConstraint
	{
		internal const string NAME = "Primary Key Constraint";
		
		internal PrimaryKeyConstraint(string primaryKeyConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns):base(primaryKeyConstraintName, uniqueIdentity, owningColumns)
		{
		}
		
		public override bool isPrimaryKeyConstraint()
		{
			return true;
		}
		
		public override bool isUniqueKeyConstraint()
		{
			return false;
		}
	}
}
