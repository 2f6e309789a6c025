namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The referential action codes that ExtendedSchema.findRule gives a Relationship's update and
	/// delete rules.
	/// </summary>
	public struct ReferenceAction_Fields
	{
		public const int CASCADE = 0;
		public const int NULL = 1;
		public const int DEFAULT = 2;
		public const int NO_ACTION = 3;
		public const int RESTRICT = 4;
	}
}
