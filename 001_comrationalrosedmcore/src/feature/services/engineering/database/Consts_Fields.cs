namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// Rule a relationship starts from before its own rules are read.
	/// </summary>
	public struct Consts_Fields
	{
		public const int NO_ACTION = ReferenceAction_Fields.NO_ACTION;
	}
}
