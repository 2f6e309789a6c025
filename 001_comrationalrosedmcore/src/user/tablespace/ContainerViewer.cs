/*
 * Combines a two-button toolbar and a container list, with the list's context menu, into one
 * element of a tablespace property page. Toolbar clicks and menu clicks both lead to the same new
 * and delete steps. Each of those steps changes the list and then calls onDataChange. The context
 * menu object is kept in a field so it can be detached for read-only models and reattached later
 * with its Popup handler still in place.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace {
	public class ContainerViewer : GUIElement {
		private ContainerViewerToolbar		m_toolbar ;
		private ITablespaceInteraction		m_interactor ;
		private ContainerList				m_containerList ;
		private ContainerListMenu			m_contextMenu;

		public ContainerViewer(TabPage theTabPage, Point elementPosition, ITablespaceInteraction interactor)  {
			
			m_toolbar = new ContainerViewerToolbar(theTabPage, elementPosition) ;
			m_toolbar.ButtonClick +=new ToolBarButtonClickEventHandler(onToolBarButtonClicked);

			m_containerList = new ContainerList(theTabPage, elementPosition, interactor, new EventHandler(onDataChange)) ;
			m_containerList.ContextMenu = m_contextMenu = new ContainerListMenu(new EventHandler(onMenuItemSelected)) ;
			m_containerList.ContextMenu.Popup +=new EventHandler(onMenuPopup);

			// Starts editable, with the buttons, the list and the context menu all on.
			enableControls(true, false);
		}
		
		public override void clearControls() { }

		public override void enableControls(bool enable, bool readOnlyModel) {
			ToolBarButton[] tmpToolBarButton = new ToolBarButton[m_toolbar.Buttons.Count];
			for (int i=0; i<m_toolbar.Buttons.Count;i++)
				tmpToolBarButton[i] = m_toolbar.Buttons[i];
			for (int i=0;i<tmpToolBarButton.Length;i++)
				tmpToolBarButton[i].Enabled = enable && !readOnlyModel;
			m_containerList.Enabled = enable;
			// In a read-only model the list loses its right-click menu altogether rather than
			// showing disabled items.
			m_containerList.ContextMenu = readOnlyModel ? null : m_contextMenu;
		}
    
		public override void load(IInteraction interactor) {
			// The interactor is stored even when null, but only a non-null one is passed to the
			// list.
			m_interactor = (ITablespaceInteraction)interactor;
			// If interacting with the database.
			if (interactor != null) 				
				m_containerList.load(interactor);
		}

		~ContainerViewer(){
			m_interactor = null;
		}

		private void deleteContainer() {
			m_containerList.deleteCurrentContainer();
			onDataChange();
		}

		private void newContainer() {
			m_containerList.addContainer();
			onDataChange();
		}

		private void onToolBarButtonClicked(Object source, ToolBarButtonClickEventArgs event_Renamed) {
			ResourceLoader theResourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Buttons are told apart by comparing their tooltip text with the localized strings,
			// so the toolbar must set its tooltips from the same keys.
			if (event_Renamed.Button.ToolTipText.Equals(theResourceLoader.queryString(LocalizedResourcesConsts_Fields.NEW_TOOLTIP)))
				newContainer();
			else if (event_Renamed.Button.ToolTipText.Equals(theResourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP))) 
				deleteContainer();
			}

		private void onMenuItemSelected(Object source, EventArgs event_Renamed) {
			ResourceLoader theResourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Uses the same string matching on the menu item Text. The cast expects the sender to
			// be a MenuItem, which is what ContainerListMenu passes.
			if (((MenuItem)source).Text.Equals(theResourceLoader.queryString(LocalizedResourcesConsts_Fields.NEW_MENUITEM_TEXT)))
				newContainer();		
			else if (((MenuItem)source).Text.Equals(theResourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_MENUITEM_TEXT)))
				deleteContainer();		
		}

		private void onMenuPopup(Object source, EventArgs event_Renamed) {
			// Delete is available only while at least one list item is selected; New stays
			// enabled.
			if (0 < m_containerList.SelectedItems.Count)
				m_contextMenu.MenuItems[m_contextMenu.DELETE_MENU_ITEM_INDEX].Enabled = true;
			else
				m_contextMenu.MenuItems[m_contextMenu.DELETE_MENU_ITEM_INDEX].Enabled = false;
		}
	}
}
