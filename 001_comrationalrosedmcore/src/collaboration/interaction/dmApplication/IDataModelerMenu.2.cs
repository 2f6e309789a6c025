namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface defines the capabilities for a data model menu, or a menu or submenu that can be used in context
	/// for menu operations (popup behaviors) or from the main menu.
	/// </summary>
	public interface IDataModelerMenu
	{
		/// <summary>
		/// This property is write-only; with no getter, the enabled state cannot be read back from
		/// the menu.
		/// </summary>
		bool Enabled { set; }
		IDataModelerMenu_IMenuIdentifier MenuIdentifier { get; }

		void add(IDataModelerMenuItem[] menuItems);
		IDataModelerMenuItem[] queryMenuItems();
	}
}
