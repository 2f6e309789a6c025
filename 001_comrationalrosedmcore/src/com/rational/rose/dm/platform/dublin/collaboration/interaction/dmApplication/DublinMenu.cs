/*
 * Registers a block of context menu entries for one Rose menu type through the add-in's Rose
 * interface. A subclass constructs it with an add-in and one of the shared identifiers. add() then
 * stores the items and wraps them in an outer data-model submenu. Marker items become separator or
 * nested-submenu entries, and the other items register themselves through addTo.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{
	public abstract class DublinMenu : IDataModelerMenu
	{
		virtual public  IDataModelerMenu_IMenuIdentifier MenuIdentifier
		{
			get
			{
				return m_menuID;
			}
		}
		/// <summary>
		/// Setting this fans the value out to every stored item, so add() must have run first;
		/// before that the array is null.
		/// </summary>
		virtual public  bool Enabled
		{
			set
			{
				for(int i = 0; i < m_menuItems.Length; i++)
				{
					m_menuItems[i].Enabled = value;
				}
			}
			
		}
		public static IDataModelerMenu_IMenuIdentifier MENU_ID_UML_ATTRIBUTE = new DublinMenuIdentifier(5);
		public static IDataModelerMenu_IMenuIdentifier MENU_ID_UML_CLASS = new DublinMenuIdentifier(4);
		public static IDataModelerMenu_IMenuIdentifier MENU_ID_UML_COMPONENT = new DublinMenuIdentifier(7);
		public static IDataModelerMenu_IMenuIdentifier MENU_ID_UML_PACKAGE = new DublinMenuIdentifier(2);
		
		/// <summary>
		/// Equality is by reference, so two identifiers with the same number still differ; callers
		/// compare against the shared static instances.
		/// </summary>
		private class DublinMenuIdentifier : IDataModelerMenu_IMenuIdentifier
		{
			private int m_menuType;
			
			public DublinMenuIdentifier(int menuType)
			{
				m_menuType = menuType;
			}
			
			virtual public int RoseMenuType
			{
				get
				{
					return m_menuType;
				}
				
			}
			
			public override bool Equals(System.Object other)
			{
				return this == other;
			}
			public override int GetHashCode()
			{
				return m_menuType;
			}
		}
		
		private IDataModelerAddIn m_addIn;
		private IDataModelerMenuItem[] m_menuItems;
		private DublinMenuIdentifier m_menuID;
		
		public virtual void  add(IDataModelerMenuItem[] menuItems)
		{
			m_menuItems = menuItems;

            Interop.Rational.RationalRose.IRoseAddIn addinImpl = (Interop.Rational.RationalRose.IRoseAddIn)m_addIn.toRoseAddIn();

            addinImpl.AddContextMenuItem((System.Int16)queryRoseMenuType(), "Submenu " + AddInInfo.queryAddInInfo().queryResourceLoader().queryString(ResourceIDs_Fields.DATA_MODEL_MENU), "");
			for(int i = 0; i < menuItems.Length; i++)
			{
				IDataModelerMenuItem tmpItem = menuItems[i];
				// Markers are recognised by reference against the shared marker instances, not by
				// content.
				if (tmpItem == IDataModelerMenuItem_Fields.SEPARATOR)
				{
                    addinImpl.AddContextMenuItem((System.Int16)queryRoseMenuType(), "Separator", "");
				}
				else if (tmpItem == IDataModelerMenuItem_Fields.START_SUB_MENU)
				{
					// the next item will be the text for the sub-menu.
					++ i;
					// The item after START_SUB_MENU supplies the submenu title and is consumed
					// here, so it never reaches addTo. For example, [START, X, A, END] yields
					// "Submenu X", then A's own entry, then "EndSubmenu".
					tmpItem = menuItems[i];
                    addinImpl.AddContextMenuItem((System.Int16)queryRoseMenuType(), "Submenu " + tmpItem.Text, "");
				}
				else if (tmpItem == IDataModelerMenuItem_Fields.END_SUB_MENU)
				{
                    addinImpl.AddContextMenuItem((System.Int16)queryRoseMenuType(), "EndSubmenu", "");
				}
				else
				{
					tmpItem.addTo(this);
				}
			}
            // Closes the outer submenu opened before the loop, keeping Submenu and EndSubmenu
            // entries paired.
            addinImpl.AddContextMenuItem((System.Int16)queryRoseMenuType(), "EndSubmenu", "");
            addinImpl = null;
		}

		public virtual IDataModelerMenuItem[] queryMenuItems()
		{
			return m_menuItems;
		}
		
		public virtual IDataModelerAddIn queryAddIn()
		{
			return m_addIn;
		}
		
		public virtual int queryRoseMenuType()
		{
			return m_menuID.RoseMenuType;
		}
		
		protected internal DublinMenu(IDataModelerAddIn addIn, IDataModelerMenu_IMenuIdentifier menuID)
		{
			m_addIn = addIn;
			// The cast accepts only this class's own identifier type; any other implementation
			// throws InvalidCastException here.
			m_menuID = (DublinMenuIdentifier) menuID;
		}
		~DublinMenu()
		{
		}
	}
}
