/*
 * Gives the DB2 constraint type codes short names under a class that cannot be created, so readers
 * compare against DBConstraint.CHECK and the like instead of the nested DB261Constraint names.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The constraint type codes the DB2 readers give their DB261Constraint objects.
	/// </summary>
	public sealed class DBConstraint
	{
		public const int CHECK = DB261Constraint.IConstraintTypeEnum_Fields.CHECK_TYPE_CONSTRAINT;
		public const int PRIMARYKEY = DB261Constraint.IConstraintTypeEnum_Fields.PRIMARY_TYPE_CONSTRAINT;
		/// <summary>
		/// A foreign key is the referential constraint type.
		/// </summary>
		public const int FOREIGNKEY = DB261Constraint.IConstraintTypeEnum_Fields.REFERENTIAL_CONSTRAINT;
		public const int UNIQUE = DB261Constraint.IConstraintTypeEnum_Fields.UNIQUE_TYPE_CONSTRAINT;
		public const int INDEX = DB261Constraint.IConstraintTypeEnum_Fields.INDEX_TYPE;

		/// <summary>
		/// The private constructor leaves only the constants to use.
		/// </summary>
		private DBConstraint()
		{
		}
	}
}
