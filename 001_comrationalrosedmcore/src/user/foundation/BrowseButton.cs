/*
 * Creates the Browse push button with a localized label and builds a five-entry context menu whose
 * item texts all come from the resource loader. The PushButton base sets its position, size, tab
 * index and click handler. The dispose method releases the menu items and then the menu itself.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.foundation
{
	public class BrowseButton : PushButton
	{
		private ContextMenu m_browseMenu;
		private MenuItem m_selectInBrowserItem;
		private MenuItem m_browseParentItem;
		private MenuItem m_browseSelectionItem;
		private MenuItem m_seperatorItem;
		private MenuItem m_showUsageItem;
		private static int DISTANCE_FROM_PARENT_RIGHT_EDGE = 132;
		private static int TAB_INDEX = 115;
		
		/// <summary>
		/// The base call positions the button before this body runs, so only the text and menu are
		/// set here.
		/// </summary>
		public BrowseButton(Point initialParentSize, EventHandler clickHandler):base(GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.FOUND_BRWSEBTN_DIST_RIGHT,DISTANCE_FROM_PARENT_RIGHT_EDGE),initialParentSize,TAB_INDEX,clickHandler){
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.BROWSE_BUTTON_TEXT);
			m_browseMenu = new ContextMenu();
			m_selectInBrowserItem = new MenuItem();
			m_browseParentItem = new MenuItem();
			m_browseSelectionItem = new MenuItem();
			m_seperatorItem = new MenuItem();
			m_showUsageItem = new MenuItem();
			m_selectInBrowserItem.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.SELECT_IN_BROWSER_MENUITEM_TEXT);
			m_browseParentItem.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.BROWSE_PARENT_MENUITEM_TEXT);
			m_browseSelectionItem.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.BROWSE_SELECTION_MENUITEM_TEXT);
			// The browse selection entry starts disabled, while the other items start enabled.
			m_browseSelectionItem.Enabled = false;
			m_seperatorItem.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.MENU_SEPARATOR);
			m_showUsageItem.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.SHOW_USAGE_MENUITEM_TEXT);			
			// The collection is cleared before AddRange, so the menu holds exactly these five
			// items in this order: select in browser, browse parent, browse selection, separator,
			// show usage.
			m_browseMenu.MenuItems.Clear();
			m_browseMenu.MenuItems.AddRange(new MenuItem[]{m_selectInBrowserItem, m_browseParentItem,m_browseSelectionItem,m_seperatorItem,m_showUsageItem});
		}
		/// <summary>
		/// The items are disposed first, then the menu that held them.
		/// </summary>
		public virtual void dispose(){
			m_selectInBrowserItem.Dispose();
			m_browseParentItem.Dispose();
			m_browseSelectionItem.Dispose();
			m_seperatorItem.Dispose();
			m_showUsageItem.Dispose();
			m_browseMenu.Dispose();
		}
		~BrowseButton()
		{
		}
	}
}
