namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface defines the common elements of a menu that can be used in context for menu
	/// operations (popup behaviors) or from the main menu.
	/// </summary>
	public interface IDataModelerMenuItem
	{
		/// <summary>
		/// Checked and Enabled can be set, but Text is read-only.
		/// </summary>
		bool Checked { get; set; }
		bool Enabled { get; set; }
		IDataModelerMenuItem_IMenuItemIdentifier MenuItemIdentifier { get; }
		string Text { get; }

		void addTo(IDataModelerMenu menu);
	}

	/// <summary>
	/// This interface indicates that an implementer provides the ability to uniquely identify the menu with which a menu item
	/// is associated with, though it will not indicate which instance of the identified menu reference it will be added to -
	/// it will only use the menu reference for context information.
	/// </summary>
	public interface IDataModelerMenuItem_IMenuItemIdentifier
	{
		/// <summary>
		/// Every class inherits GetHashCode from object, so this member adds no obligation beyond
		/// what the runtime already supplies.
		/// </summary>
		int GetHashCode();
	}
}
