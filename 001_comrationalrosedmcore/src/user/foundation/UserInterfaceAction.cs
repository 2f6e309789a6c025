/*
 * Represents one command (text, tooltip, image and click handler) that can be placed on several
 * menus and toolbars. Each addTo call creates a new MenuItem or ToolBarButton, shows it on the
 * target and records it in a private list. The Enabled setter pushes the new state to every
 * recorded control. Toolbar clicks come through the toolbar's ButtonClick event, so
 * onButtonClicked matches the clicked button against the recorded ones before calling the handler.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace com.rational.rose.dm.core.user.foundation
{
	public class UserInterfaceAction
	{
		private Image m_bitmap;
		private EventHandler m_eventHandler;
		private bool m_isEnabled;
		private MenuItems m_menuItems;
		private string m_text;
		private string m_toolTip;
		private ToolBarButtons m_toolBarButtons;
		public UserInterfaceAction(string text, string toolTip, Image bitmap, EventHandler handler)
		{
			m_text = text;
			m_toolTip = toolTip;
			m_bitmap = bitmap;
			m_eventHandler = handler;
			// Both lists start empty. The addTo methods fill them, and Enabled and onButtonClicked
			// read them.
			m_menuItems = new MenuItems(this);
			m_toolBarButtons = new ToolBarButtons(this);
			m_isEnabled = true;
		}


		public virtual void  addTo(Menu menu)
		{
			System.Windows.Forms.MenuItem menuItem;
			// This constructor wires m_eventHandler straight to the item's Click event, so menu
			// clicks never pass through onButtonClicked.
			menuItem = new System.Windows.Forms.MenuItem(m_text, m_eventHandler);
			// Copying the current flag means a control added after Enabled was set to false starts
			// out disabled.
			menuItem.Enabled = m_isEnabled;
			menu.MenuItems.Add(menuItem);
			m_menuItems.addMenuItem(menuItem);
		}
		public virtual void  addTo(ToolBar toolBar)
		{
			ImageList imageList = toolBar.ImageList;
			ToolBarButton tbButton = new ToolBarButton();
			// The toolbar must already have an ImageList, because a null toolBar.ImageList throws
			// here. Add returns the new image's position, which becomes the button's ImageIndex.
			tbButton.ImageIndex = imageList.Images.Add(m_bitmap, Color.Empty);
			tbButton.Enabled = m_isEnabled;
			tbButton.ToolTipText = m_toolTip;
			//Add the buttons to the toolbar's button collection.
			toolBar.Buttons.Add(tbButton);
			// Re-raise ToolBar's ButtonClick event
			toolBar.ButtonClick +=
				new ToolBarButtonClickEventHandler(onButtonClicked);

			// Recording the button lets the Enabled setter update it and lets onButtonClicked
			// recognise it.
			m_toolBarButtons.addToolBarButton(tbButton);
		}
		public virtual bool Enabled
		{
			set
			{
				m_isEnabled = value;
				// The setter walks both lists, so every control created so far follows the flag.
				// The getter returns only the stored flag.
				for (int i = 0, numButtons = m_toolBarButtons.NumToolBarButtons; i < numButtons; i++)
					m_toolBarButtons.getToolBarButtonByIndex(i).Enabled=value;

				for (int i = 0, numItems = m_menuItems.NumMenuItems; i < numItems; i++)
				{
					((m_menuItems.getMenuItemByIndex(i))).Enabled = value;
				}
			}
			
			get
			{
				return m_isEnabled;
			}
			
		}
		~UserInterfaceAction()
		{
		}
		/// <summary>
		/// ButtonClick fires for every button on the toolbar, including buttons owned by other
		/// actions, so the loop filters for this action's buttons.
		/// </summary>
		private void  onButtonClicked(Object source, ToolBarButtonClickEventArgs event_Renamed)
		{
			// determine which toolbar button was clicked
			for (int i = 0, numButtons = m_toolBarButtons.NumToolBarButtons; i < numButtons; i++)
			{
				if (event_Renamed.Button == m_toolBarButtons.getToolBarButtonByIndex(i))
				{
					// The handler receives the toolbar's ToolBarButtonClickEventArgs as its
					// EventArgs argument.
					m_eventHandler(source, event_Renamed);
					// Stopping at the first match calls the handler at most once per loop pass.
					break;
				}
			}
		}

        /// <summary>
        /// Holds the MenuItem objects this action has created, in the order they were added.
        /// </summary>
        private class MenuItems
        {
            private void  InitBlock(UserInterfaceAction enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            private UserInterfaceAction enclosingInstance;
            public UserInterfaceAction Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
				
            }
            private System.Collections.ArrayList m_menuItems;
            public MenuItems(UserInterfaceAction enclosingInstance)
            {
                InitBlock(enclosingInstance);
                m_menuItems = new System.Collections.ArrayList(10);
            }
            public virtual void  addMenuItem(System.Windows.Forms.MenuItem newMenuItem)
            {
                m_menuItems.Add(newMenuItem);
            }
            public virtual System.Windows.Forms.MenuItem getMenuItemByIndex(int index)
            {
                return (System.Windows.Forms.MenuItem) m_menuItems[index];
            }
			
            public virtual int NumMenuItems
            {
                get
                {
                    return m_menuItems.Count;
                }
				
            }
            public virtual void  removeAllMenuItems()
            {
                // This clears only the list. Items already placed on menus stay there, but they
                // stop following Enabled.
                m_menuItems.RemoveRange(0, m_menuItems.Count);
            }
        }
        /// <summary>
        /// Holds this action's toolbar buttons with the same list operations that MenuItems uses.
        /// </summary>
        private class ToolBarButtons
        {
            private void InitBlock(UserInterfaceAction enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            private UserInterfaceAction enclosingInstance;
            public UserInterfaceAction Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private System.Collections.ArrayList m_toolBarButtons;
            public ToolBarButtons(UserInterfaceAction enclosingInstance)
            {
                InitBlock(enclosingInstance);
                m_toolBarButtons = new System.Collections.ArrayList(10);
            }
            public virtual void addToolBarButton(System.Windows.Forms.ToolBarButton newButton)
            {
                m_toolBarButtons.Add(newButton);
            }
            public virtual System.Windows.Forms.ToolBarButton getToolBarButtonByIndex(int index)
            {
                // An index outside 0 to NumToolBarButtons minus 1 makes the ArrayList throw
                // ArgumentOutOfRangeException.
                return (System.Windows.Forms.ToolBarButton)m_toolBarButtons[index];
            }

            public virtual int NumToolBarButtons
            {
                get
                {
                    return m_toolBarButtons.Count;
                }

            }
            public virtual void removeAllToolBarButtons()
            {
                m_toolBarButtons.RemoveRange(0, m_toolBarButtons.Count);
            }
        }
    }
}
