namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// Only the two static instances exist, so states are compared by reference.
	/// </summary>
	public sealed class ContextMenuState
	{
		private ContextMenuState()
		{}

		/** gets the checked state of the ContextMenu item sender */
		public static ContextMenuState CHECKED = new ContextMenuState();
      
		/** gets the enabled state of the ContextMenu item sender */
		public static ContextMenuState ENABLED = new ContextMenuState();
	}
}
