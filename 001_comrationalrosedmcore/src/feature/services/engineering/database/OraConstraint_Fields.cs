namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The constraint type codes Oracle80Schema gives its OraConstraint objects.
	/// </summary>
	public struct OraConstraint_Fields
	{
		public const int CHECK = 0;
		public const int PRIMARY_KEY = 1;
		public const int FOREIGN_KEY = 2;
		public const int UNIQUE = 3;
		public const int INDEX = 4;
	}
}
