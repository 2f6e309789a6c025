namespace com.rational.rose.dm.core.user.dbCompareWizard
{
	/// <summary>
	/// What the data model is compared with, as the wizard interaction's ReverseEngineerType holds
	/// it (the select type page writes 2 for a database and 1 for a DDL script).
	/// </summary>
	public class ReverseEngineerTypes
	{
		public const int DDL_SCRIPT = 1;
		public const int DATABASE = 2;
	}
}
