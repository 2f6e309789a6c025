namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// What an interaction's edit() reports: the user accepted the dialog, or discarded it.
	/// </summary>
	public struct IInteraction_Fields
	{
		public const int ACCEPT = 1;

		public const int DISCARD = 2;
	}
}
