/*
 * A unique constraint that is not a primary key. It adds no state of its own, and its type tests
 * answer false for primary key and true for unique key, which the unique-key finder relies on.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class UniqueKeyConstraint:UniqueConstraint, IUniqueKeyConstraint
	{
		internal const System.String NAME = "Unique Key Constraint";
		
		internal UniqueKeyConstraint(System.String uniqueKeyConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns)
						: base(uniqueKeyConstraintName, uniqueIdentity, owningColumns)
		{		
		}
		
		public  override bool isPrimaryKeyConstraint()
		{
			return false;
		}
		public override bool isUniqueKeyConstraint()
		{
			return true;
		}
	}
}
