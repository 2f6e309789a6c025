using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.util.resources;
using System.Windows.Forms;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> ViewColumnViewerMenu Class
	/// This class creates the right-clicked context menu for the ViewColumnListView in the
	/// ViewColumnsPage class.
	/// </summary>

	public class ViewColumnViewerMenu:ContextMenu
	{

		/// <summary> The index in the context menu of the delete menu item</summary>

		public int DELETE_MENU_ITEM_INDEX;

		/// <summary> The EventHandler responsible for dispatching the menu onclick events</summary>

		private System.EventHandler m_menuEventHandler;

		///<summary> Creates the context menu with its new and delete items</summary>
		///<param name = "menuEventHandler">EventHandler to dispatch menu clicks</param>

		public ViewColumnViewerMenu(System.EventHandler menuEventHandler)
		{

			// Both items route their clicks through onMenuItemSelected, so the caller's handler
			// must tell new from delete by the sender or by DELETE_MENU_ITEM_INDEX.
			MenuItem deleteMenuItem  = new MenuItem();
			MenuItem newMenuItem = new MenuItem();

			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();

			// Store the event handler
			m_menuEventHandler = menuEventHandler;

			// Create the new menu item
			newMenuItem.Text = loader.queryString(LocalizedResourcesConsts_Fields.NEW_MENUITEM_TEXT);
			// The menu never disables either item; any enable or disable state must be set by the
			// owner after construction.
			newMenuItem.Enabled = true;
			newMenuItem.Click += new System.EventHandler(this.onMenuItemSelected);

			// Create the delete menu item
			deleteMenuItem.Text = loader.queryString(LocalizedResourcesConsts_Fields.DELETE_MENUITEM_TEXT);
			deleteMenuItem.Enabled = true;
			deleteMenuItem.Click += new System.EventHandler(this.onMenuItemSelected);

			// Set the delete index
			DELETE_MENU_ITEM_INDEX = 1;

			// Add the items to the menu
			this.MenuItems.Clear();
			// The array order fixes the indices: new is at 0 and delete at 1, which must match
			// DELETE_MENU_ITEM_INDEX if the items are reordered.
			this.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{newMenuItem, deleteMenuItem});
		}

		/// <summary> Called when a menu item is selected</summary>
		/// <param name="source">The source object from where the event originated</param>
		/// <param name="event_Renamed">  The actual system event</param>

		private void  onMenuItemSelected(System.Object source, System.EventArgs event_Renamed)
		{
			// The original menu item is passed on as the source, so the receiver sees which item
			// was clicked rather than this menu.
			m_menuEventHandler(source, event_Renamed);
		}
	}
}
