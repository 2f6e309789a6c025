/*
 * Builds the right-click menu for the container list, with a New item followed by a Delete item,
 * both titled from localized resources. Every click on either item is passed unchanged to the
 * single handler supplied by the owner, and that handler tells the items apart.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace {
	/// <summary>
	/// Summary description for ContainerListMenu.
	/// </summary>
	public class ContainerListMenu : ContextMenu {

		/// <summary>
		/// Position of the Delete item in MenuItems. It holds only because Delete is added second
		/// in the constructor.
		/// </summary>
		public int DELETE_MENU_ITEM_INDEX = 1;
		private EventHandler m_menuEventHandler;

		public ContainerListMenu (EventHandler menuEventHandler) {
			MenuItem newMenuItem =  new MenuItem() ;
			MenuItem deleteMenuItem =  new MenuItem() ;
			ResourceLoader theResourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

		m_menuEventHandler = menuEventHandler;
		newMenuItem.Text = theResourceLoader.queryString(LocalizedResourcesConsts_Fields.NEW_MENUITEM_TEXT);
		newMenuItem.Enabled = true;
		newMenuItem.Click +=new EventHandler(onMenuItemSelected);

		deleteMenuItem.Text = theResourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_MENUITEM_TEXT);
		deleteMenuItem.Enabled = true;
		deleteMenuItem.Click +=new EventHandler(onMenuItemSelected);

		MenuItems.Clear();
		MenuItems.AddRange(new MenuItem[]{newMenuItem, deleteMenuItem});
		}

		/// <summary>
		/// Forwards the clicked MenuItem as the sender, so the owner can compare its Text.
		/// </summary>
		private void onMenuItemSelected(Object source, EventArgs event_Renamed) {
			m_menuEventHandler(source, event_Renamed);
		}
	}
}
