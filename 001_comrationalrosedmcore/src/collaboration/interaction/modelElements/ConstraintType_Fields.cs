/*
 * Constraint kind codes, each a distinct power of two, so mask 3 means primary plus foreign key.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct ConstraintType_Fields
	{
		public const int constraintType_primaryKey = 1;
		public const int constraintType_foreignKey = 2;
		public const int constraintType_alternateKey = 4;
		public const int constraintType_check = 8;
		public const int constraintType_unique = 16;
	}
}
