/*
 * Builds a context menu of six items labelled from localized resources and routes clicks on five
 * of them to one handler given by the caller. The separator item gets no click handler.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
    using System;
    using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

	public class CompareMenu:System.Windows.Forms.ContextMenu
	{
		/// <summary>
		/// Handler given to the constructor; every item click is forwarded to it, so it must not be
		/// null.
		/// </summary>
		private System.EventHandler m_menuEventHandler;
		
		public CompareMenu(System.EventHandler menuEventHandler)
		{
			System.Windows.Forms.MenuItem importMenu = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem exportMenu = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem deleteMenu = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem ignoreMenu = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem separator = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem selectAllMenu = new System.Windows.Forms.MenuItem();
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_menuEventHandler = menuEventHandler;
			
			importMenu.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IMPORT_MENUITEM_TEXT);
			importMenu.Enabled = true;
			// Import, export, delete, ignore and select-all share onMenuItemSelected; the caller
			// tells them apart by the sender, which is the clicked MenuItem.
			importMenu.Click += new System.EventHandler(onMenuItemSelected);
			
			exportMenu.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.EXPORT_MENUITEM_TEXT);
			exportMenu.Enabled = true;
			exportMenu.Click += new System.EventHandler(onMenuItemSelected);
			
			deleteMenu.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_MENUITEM_TEXT);
			deleteMenu.Enabled = true;
			deleteMenu.Click += new System.EventHandler(onMenuItemSelected);
			
			ignoreMenu.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IGNORE_MENUITEM_TEXT);
			ignoreMenu.Enabled = true;
			ignoreMenu.Click += new System.EventHandler(onMenuItemSelected);
			
			separator.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.MENU_SEPARATOR);
			
			selectAllMenu.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.SELECT_ALL_MENUITEM_TEXT);
			selectAllMenu.Enabled = true;
			selectAllMenu.Click += new System.EventHandler(onMenuItemSelected);
			
			// Items appear in this array's order, with the separator between the four actions and
			// select-all.
			MenuItems.Clear();
			MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{importMenu, exportMenu, deleteMenu, ignoreMenu, separator, selectAllMenu});
		}
		private void onMenuItemSelected(System.Object source, System.EventArgs event_Renamed)
		{
			// Forwards sender and arguments unchanged.
			m_menuEventHandler(source, event_Renamed);
		}
	}
}
