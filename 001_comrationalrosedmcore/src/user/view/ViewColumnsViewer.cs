/*
 * Lays out the view-columns tab on a host control: a caption label, a not-available message label,
 * an editing toolbar, a ViewColumnList with a context menu, and an import button below the list.
 * load shows either the column controls or only the message, depending on whether the view
 * interaction reports column info as available. Toolbar buttons and menu items are matched by
 * their text to insert, delete and move operations on the list, each followed by onDataChange.
 * Selection events raised by the list are forwarded unchanged to the handler supplied by the
 * owner.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
#region Imports

using System;
using System.Drawing;
using System.Windows.Forms;

using ViewInteraction  = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction;
using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using Interaction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
using ViewColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction;

#endregion

namespace com.rational.rose.dm.core.user.view
{
	public class ViewColumnsViewer : GUIElement
	{
		/// <summary>
		/// The list only stores this column; on its next load it matches the column by Name against
		/// the loaded columns, selects it, and then forgets it.
		/// </summary>
		public virtual ViewColumnInteraction SelectedViewColumn
		{
			set
			{
				m_columnList.SelectedColumn = value;
			}
			
		}

		private ViewInteraction m_interactor;
		private System.EventHandler m_selectedColumnChangedHandler;
		
		// GUI
		private System.Windows.Forms.Label m_messageLabel;
		private System.Windows.Forms.Label m_label;
		private ViewColumnViewerToolbar m_toolbar;
		/// <summary>
		/// Sum of the toolbar, list and import-button heights plus 6 pixels of gaps; a 28-pixel
		/// toolbar with the 170-pixel list and 24-pixel button gives 228.
		/// </summary>
		public virtual int Height
		{
			get
			{
				int height = m_toolbar.Height + m_columnList.Height + 5 + this.m_importColumnsButton.Height+1;
				return height;
			}
		}
		private ViewColumnList m_columnList;
		private System.Windows.Forms.Button m_importColumnsButton;
		/// <summary>
		/// Kept separately so enableControls can reattach the menu after disabling it, which sets
		/// the list's ContextMenu to null.
		/// </summary>
		private ViewColumnViewerMenu m_contextMenu;

		//constructor
		public ViewColumnsViewer(ViewInteraction interactor, Control theControl, Point elementPosition, System.EventHandler selectedColumnChangedHandler):base()
		{
			m_interactor = interactor;
			m_selectedColumnChangedHandler = selectedColumnChangedHandler;
			
			// Construct the Controls
			m_label = new System.Windows.Forms.Label();
			m_messageLabel = new System.Windows.Forms.Label();
			m_importColumnsButton = new System.Windows.Forms.Button();

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			m_label.Anchor=AnchorStyles.Left | AnchorStyles.Top;
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_LABEL_LOC_OFFSET_Y, 6));
			m_label.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_LABEL_WIDTH, 200), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_LABEL_HEIGHT, 13));
			m_label.TabIndex = 2;
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_COLUMNS_LABEL_TEXT);
			m_label.Visible = false;
			m_messageLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_MSGLABEL_LOC_X, 107), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_MSGLABEL_LOC_Y, 120));
			m_messageLabel.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_MSGLABEL_WIDTH, 227), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_MSGLABEL_HEIGHT, 79));
			m_messageLabel.TabIndex = 4;
			m_messageLabel.TabStop = false;
			m_messageLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_COLUMNS_TAB_NOT_AVAILABLE_MESSAGE_LABEL_TEXT);
			m_messageLabel.Visible = false;

			m_toolbar = new ViewColumnViewerToolbar(theControl, elementPosition);			
			m_toolbar.ButtonClick += new ToolBarButtonClickEventHandler(onToolBarButtonClicked);
			
			// onListViewItemActivate becomes the list's change callback, so every selection or
			// reload in the list reaches m_selectedColumnChangedHandler.
			m_columnList = new ViewColumnList(theControl, new System.Drawing.Point(elementPosition.X, elementPosition.Y), new System.EventHandler(onListViewItemActivate));
			this.m_columnList.ContextMenu = m_contextMenu = new ViewColumnViewerMenu(new System.EventHandler(onMenuItemSelected));
			this.m_columnList.ContextMenu.Popup += new System.EventHandler(onMenuPopup);


			// The import button sits one fixed offset (8 here) below the toolbar and list, and 106
			// pixels in from the host's right edge. It is anchored bottom-right so it follows that
			// corner when the host resizes.
			System.Drawing.Point importButtonPosition = new Point(elementPosition.X, elementPosition.Y + m_toolbar.Height + m_columnList.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_ELEM_LOC_OFFSET_Y, 8));
			this.m_importColumnsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			this.m_importColumnsButton.Location = new Point(theControl.Width-resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_IMPORT_LOC_OFFSET_X, 106), importButtonPosition.Y);
			this.m_importColumnsButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_IMPORT_WIDTH, 101), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_IMPORT_HEIGHT, 24));
			this.m_importColumnsButton.TabIndex = 8;
			this.m_importColumnsButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IMPORT_COLUMNS_BUTTON_TEXT);
			this.m_importColumnsButton.Enabled = true;
			this.m_importColumnsButton.Click += new System.EventHandler(onImportColumnsClick);
			
			theControl.Controls.Add(m_messageLabel);
			theControl.Controls.Add(m_label);
			theControl.Controls.Add(this.m_columnList);
			theControl.Controls.Add(this.m_toolbar);
			theControl.Controls.Add(m_importColumnsButton);
			

		}
		
		public override void  clearControls()
		{
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{

			ToolBarButton[] buttons = new ToolBarButton[m_toolbar.Buttons.Count];
			for (int i = 0; i < m_toolbar.Buttons.Count; ++i)
			{
				buttons[i] = m_toolbar.Buttons[i];
			}

			for (int i = 0; i < buttons.Length; ++i)
			{
				buttons[i].Enabled = enable;
			}
			// When disabled, the context menu is detached, the list takes the inactive background
			// colour, in-place label editing is turned off and importing is blocked. The list
			// itself then drops its double-click editing if the model is read-only.
			this.m_columnList.ContextMenu = (enable) ? this.m_contextMenu : null;
			this.m_columnList.BackColor = (enable) ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
			this.m_columnList.LabelEdit = enable;
			this.m_importColumnsButton.Enabled = enable;

			m_columnList.enableControls(enable, readOnlyModel);
		}
		
		public override void  load(Interaction interactor)
		{
			// First check that inclusion of columns info is supported by the view type.
			
			if (((ViewInteraction)interactor).queryIsColumnInfoAvailable())
			{
				(m_columnList.FindForm()).ActiveControl = m_columnList;
				// Column info is available: the message is hidden and every column control is
				// shown. The list is focused and then loaded, which also applies any column set
				// through SelectedViewColumn.
				m_messageLabel.Visible = false;
				m_label.Visible = true;
				m_columnList.Visible = true;
				m_toolbar.Visible = true;
				m_importColumnsButton.Visible = true;
				m_columnList.load(interactor);
				
			}
			else
			{
				// Otherwise only the message label stays visible and the list is not loaded.
				m_messageLabel.Visible = true;
				m_label.Visible = false;
				m_columnList.Visible = false;
				m_toolbar.Visible = false;
				m_importColumnsButton.Visible = false;
				
			}
		}
		
		public virtual void  refreshDisplay()
		{
			m_columnList.refreshDisplay();
		}
		
		// Event handlers
		
		private void  onListViewItemActivate(System.Object source, System.EventArgs event_Renamed)
		{
			// Make the parent control update the UI to reflect that a column
			// has been selected
			m_selectedColumnChangedHandler(this, event_Renamed);

		
		}

		
		/// <summary>
		/// Each toolbar action calls the list and then onDataChange. The list leaves its data
		/// untouched when no row is selected, yet onDataChange is still raised.
		/// </summary>
		private void  moveViewColumnDown()
		{
			m_columnList.moveCurrentColumnDown();
			onDataChange();
		}
		
		private void  moveViewColumnUp()
		{
			m_columnList.moveCurrentColumnUp();
			onDataChange();
		}
		
		private void  deleteViewColumn()
		{
			m_columnList.deleteCurrentColumn();
			onDataChange();
		}
		
		private void  newViewColumn()
		{
			m_columnList.addViewColumn();
			onDataChange();
		}
		
		/// <summary>
		/// Buttons are identified by comparing their tooltip text with the localized resource
		/// strings, so a button whose tooltip matches none of the four strings does nothing.
		/// </summary>
		private void  onToolBarButtonClicked(System.Object source, System.Windows.Forms.ToolBarButtonClickEventArgs event_Renamed)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			if (event_Renamed.Button.ToolTipText.Equals(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INSERT_COLUMN_TOOLTIP)))
			{
				newViewColumn();
			}
			else if (event_Renamed.Button.ToolTipText.Equals(resourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP)))
			{
				deleteViewColumn();
			}
			else if (event_Renamed.Button.ToolTipText.Equals(resourceLoader.queryString(LocalizedResourcesConsts_Fields.MOVE_UP_TOOLTIP)))
			{
				moveViewColumnUp();
			}
			else if (event_Renamed.Button.ToolTipText.Equals(resourceLoader.queryString(LocalizedResourcesConsts_Fields.MOVE_DOWN_TOOLTIP)))
			{
				moveViewColumnDown();
			}
		}
		
		private void  onImportColumnsClick(System.Object source, System.EventArgs event_Renamed)
		{
			
			// The dialog is modal and owned by the host form; once it closes, the list is reloaded
			// from the interactor and a change is signalled, whatever the dialog's outcome.
			ImportColumnsForm form = new ImportColumnsForm(this.m_interactor);
			form.ShowDialog(m_label.FindForm());
			m_columnList.load(m_interactor);
			onDataChange();
		}
		
		private void  onMenuItemSelected(System.Object source, System.EventArgs event_Renamed)
 		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// New is matched against the literal text "&New", while Delete is matched against its
			// localized resource string.
			if (((System.Windows.Forms.MenuItem) source).Text.Equals("&New"))
			{
				newViewColumn();
			}
			else if (((System.Windows.Forms.MenuItem) source).Text.Equals(resourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_MENUITEM_TEXT)))
			{
				this.deleteViewColumn();
			}
		}
		
		private void  onMenuPopup(System.Object source, System.EventArgs event_Renamed)
		{
			// Delete is enabled only while a row is selected, so the menu never offers to delete
			// with nothing chosen.
			if (0 < m_columnList.SelectedItems.Count)
			{
				((ContextMenu)m_columnList.ContextMenu).MenuItems[m_contextMenu.DELETE_MENU_ITEM_INDEX].Enabled = true;
			}
			else
			{
				((ContextMenu)m_columnList.ContextMenu).MenuItems[m_contextMenu.DELETE_MENU_ITEM_INDEX].Enabled = false;
			}
		}
	}
}
