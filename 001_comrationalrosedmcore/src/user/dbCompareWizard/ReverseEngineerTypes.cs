using ReverseEngineerType_Fields = com.rational.rose.dm.core.collaboration.interaction.modelElements.ReverseEngineerType_Fields;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
	/// <summary>
	/// What the data model is compared with, as the wizard interaction's ReverseEngineerType holds
	/// it.
	/// </summary>
	public class ReverseEngineerTypes
	{
		public const int DDL_SCRIPT = ReverseEngineerType_Fields.reverseEngineerScript;
		public const int DATABASE = ReverseEngineerType_Fields.reverseEngineerDatabase;
	}
}
