namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The constraint type codes of SSConstraint (check 0, primary key 1, foreign key 2, unique 3,
	/// index 4), and the rule code a Sybase relationship starts from (4, no action).
	/// </summary>
	public struct SSConstraint_Fields
	{
		public const int CHECK_CONS = SSConstraint.CHECK_COLUMN_CONS;
		public const int PK_CONS = SSConstraint.PRIMARY_COLUMN_CONS;
		public const int FK_CONS = SSConstraint.FOREIGN_COLUMN_CONS;
		public const int UNIQUE_CONS = SSConstraint.UNIQUE_COLUMN_CONS;
		public const int IDX_CONS = 4;
		public const int NO_ACTION = 4;
	}
}
