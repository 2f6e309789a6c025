namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface defines the capabilities for a data model menu, or a menu or submenu that can be used in context
	/// for menu operations (popup behaviors) or from the main menu. It receives its items in order; the marker items
	/// below are added like any other item.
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
	
	/// <summary>
	/// Shared marker items: a separator and the start and end of a submenu. Consumers tell them
	/// apart by reference, so the same instances must be reused.
	/// </summary>
	public struct IDataModelerMenuItem_Fields
	{
		public static readonly IDataModelerMenuItem SEPARATOR = new AnonymousClassMenuItem();
        public static readonly IDataModelerMenuItem START_SUB_MENU = new AnonymousClassMenuItem1();
        public static readonly IDataModelerMenuItem END_SUB_MENU = new AnonymousClassMenuItem2();
	}
}
