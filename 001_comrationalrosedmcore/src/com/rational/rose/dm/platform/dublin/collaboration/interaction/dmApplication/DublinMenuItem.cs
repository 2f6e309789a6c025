using COM=com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;
using Rose2DMCommunicator=com.rational.rose.dm.platform.dublin.collaboration.interaction.Rose2DMCommunicator;
using UI=com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using uiUtil=com.rational.rose.dm.util.Constants_Fields;
using com.rational.rose.dm.util.collections ;

namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{
	using System;
	using System.Windows.Forms;

	using com.rational.rose.dm.core.collaboration.interaction.dmApplication;

	/// <summary> 
	/// Adapts <code>dMenu</code>,  the dMod SDK version of Rose add-in menu item, to
	/// <code>IDataModelerMenuItem</code> interface.  It acts as an adapter class. 
	/// ({COR97} p.139-p.142)
	/// 
	/// </summary>
	/// <seealso cref="com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerMenuItem">
	/// </seealso>
	internal class DublinMenuItem: IDataModelerMenuItem
	{
        // Adapts <code>Object</code> class to a unique menu item identifier. 
		private class MyMenuItemIdentifier: IDataModelerMenuItem_IMenuItemIdentifier
		{
			public DublinMenuItem Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}

            private DublinMenuItem enclosingInstance;
			
			private int m_id;

            private void InitBlock(DublinMenuItem enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public MyMenuItemIdentifier(DublinMenuItem enclosingInstance, int id)
            {
                InitBlock(enclosingInstance);
                m_id = id;
            }
			
			/// <summary>
			/// Equality is by reference only, so two identifiers built with the same id are not
			/// equal; only the instance held by its menu item matches itself.
			/// </summary>
			public  override bool Equals(System.Object other)
			{
				return this == other;
			}
			
			/// <summary>
			/// The hash is the numeric id, which stays consistent with reference equality because
			/// each instance gets its own id from the static counter.
			/// </summary>
			public  override int GetHashCode()
			{
				return m_id;
			}
			
			/// <summary>
			/// The id rendered as text is the internal name handed to Rose in addTo, so the
			/// selection callback gets this string back.
			/// </summary>
			public override System.String ToString()
			{
				return System.Convert.ToString(m_id);
			}

		}

        private DublinMenuItem.MyMenuItemIdentifier m_identifier;

        // The menu item. 
        private Interop.Rational.RationalRose.IRoseContextMenuItem m_menuItem;

        // The text of this menu item. 
        private System.String m_menuText;

        // Next unique identifier for a menu item. 
		private static int s_nextUniqueID = 1;

	
		/// <summary> Initializes newly created <code>DublinMenuItem</code> with the
		/// menu text.
		/// 
		/// </summary>
		public DublinMenuItem(System.String menuText): base()
		{
			m_menuText = menuText;
			// Ids start at 1 and grow by one per menu item created; the counter is static and not
			// synchronized, so items should be created on one thread.
			m_identifier = new com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication.DublinMenuItem.MyMenuItemIdentifier(this,s_nextUniqueID++);
		}

		/// <summary> Determines if this menu is checked.</summary>
		public virtual bool Checked
		{
			get
			{
                // Before addTo has run there is no Rose menu item, so the getter reports false and
                // the setter does nothing.
                if (m_menuItem == null)
                    return false;
                else
                {
                    // MenuState codes as this class reads them: 2 and 4 are checked, 3 and 5 are
                    // unchecked, 1 is enabled with no check mark, and 0 is disabled.
                    short menuState = m_menuItem.MenuState;
                    // The getter counts 2 and 4 as checked, but the setter below calls 4 "check it
                    // and disable it", so the setter and the getter read 4 differently.
                    if (2 == menuState || 4 == menuState)
                        return true;
                    else
                        return false;
                }
			}
			
			set
			{
                if (m_menuItem != null)
                {
                    short menuState = m_menuItem.MenuState;
                    short changeToState;
                    if (value)  // set to checked
                    {
                        // States 3 and 0 become plain checked (2); any other state, including 1,
                        // becomes 4.
                        if (3 == menuState || menuState == 0)
                            changeToState = 2; // only check it. 
                        else
                            changeToState = 4; // check it and disable it. 
                    }
                    else
                    {
                        // States 2 and 0 become plain unchecked (3); any other state becomes 5.
                        if (2 == menuState || menuState == 0)
                            changeToState = 3; // only uncheck it.
                        else
                            changeToState = 5; // uncheck it and disable it
                    }
                    m_menuItem.MenuState = changeToState;
                }
			}
			
		}

		/// <summary> Determines whether or not this menu item is enabled. </summary>
		public virtual bool Enabled
		{
			get
			{
                if (m_menuItem == null)
                    return false;
                else
                {
                    // An enabled menu item could be enabled,enabled/checked, or enabled/unchecked. 
                    short menuState = m_menuItem.MenuState;
                    // States 1, 4 and 5 count as enabled; 0, 2 and 3 do not.
                    if (1 == menuState || 4 == menuState ||
                        5 == menuState)
                        return true;
                    else
                        return false;
                }
			}
			
			set
			{
                if (m_menuItem != null)
                {
                    short menuState = m_menuItem.MenuState;
                    short changeToState;

                    if (value)  // set it to enabled
                    {
                        // Enabling keeps the check mark: 2 becomes 4, 3 becomes 5, and any other
                        // state becomes 1.
                        if (2 == menuState)
                            changeToState = 4;
                        else if (3 == menuState)
                            changeToState = 5;
                        else
                            changeToState = 1;
                    }
                    else  // disabled the menu item
                    {
                        // Disabling keeps the check mark: 4 becomes 2, 5 becomes 3, and any other
                        // state becomes 0.
                        if (4 == menuState)
                            changeToState = 2;
                        else if (5 == menuState)
                            changeToState = 3;
                        else
                            changeToState = 0;
                    }
                    m_menuItem.MenuState = changeToState;
                }
			}
			
		}
        // Returns the text of this menu item. 
        public virtual System.String Text
        {
            get
            {
                return m_menuText;
            }
        }
		
		/// <summary> Returns the identifier for this menu item.
		/// 
		/// </summary>
		public IDataModelerMenuItem_IMenuItemIdentifier MenuItemIdentifier
		{
			get
			{
				return m_identifier;
			}
			
		}
		
		/// <summary> Adds this menu item at the bottom of the give Rose context menu.
		/// Each call to this method appends an instance of this
		/// <code>DublinMenuItem</code> to the Rose context menu.
		/// </summary>
		/// <param name="menu">The Rose context menu that this <code>DublinMenuItem</code>
		/// instance belongs to.
		/// </param>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual void  addTo(IDataModelerMenu menu)
		{

            // The cast throws InvalidCastException if the menu is not a DublinMenu.
            DublinMenu dMenu = (DublinMenu) menu;
            Interop.Rational.RationalRose.IRoseAddIn addInContext = (Interop.Rational.RationalRose.IRoseAddIn) dMenu.queryAddIn().toRoseAddIn();

            // The identifier text is passed as the internal name, and m_menuItem keeps only the
            // most recently added Rose item, so calling this again moves state control to the new
            // copy.
            m_menuItem = addInContext.AddContextMenuItem((short)dMenu.queryRoseMenuType(), m_menuText, m_identifier.ToString());
		}

        ~DublinMenuItem()
        {
            if (m_menuItem != null)
				m_menuItem = null;
        }
    }
}
