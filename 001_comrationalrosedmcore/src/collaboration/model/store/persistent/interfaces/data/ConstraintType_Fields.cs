/*
 * Constraint kind names; the two key kinds contain a space, for example Primary Key.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct ConstraintType_Fields
	{
		public static readonly string PrimaryKey = "Primary Key";
		public static readonly string ForeignKey = "Foreign Key";
		public static readonly string Unique = "Unique";
		public static readonly string Check = "Check";
	}
}
