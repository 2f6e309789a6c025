using System;

namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary> MenuItem is the default implementation for IDataModelerMenuItem.  
	/// Clients will most likely implement their own IDataModelerMenuItem; however, 
	/// MenuItem will be returned by the IDataModelerApplication and used to create 
	/// other menu items to show in the Data Component add-in menu system.  Refer to 
	/// IDataModelerApplication and IDataModelerMenu for more details.
	/// </summary>
	internal class MenuItem : IDataModelerMenuItem
	{
		/// <summary>
		/// Built once per instance, so one item always returns the same identifier.
		/// </summary>
		private IDataModelerMenuItem_IMenuItemIdentifier s_identifier;
		private void  InitBlock()
		{
            s_identifier = new MenuItem.AnonymousClassIMenuItemIdentifier(this);
		}

		/// <summary>
		/// No-op base item: never checked, always enabled, empty text, and setters that discard
		/// their value.
		/// </summary>
		public MenuItem()
		{
			InitBlock();
		}

		public virtual bool Checked
		{
			// Setting has no effect; subclasses must override to keep a state.
			set
			{
			}
			
			get
			{
				return false;
			}
			
		}
		
		public virtual bool Enabled
		{
			set
			{
			}
			
			get
			{
				return true;
			}
			
		}
		
		public virtual IDataModelerMenuItem_IMenuItemIdentifier MenuItemIdentifier
		{
			get
			{
				return s_identifier;
			}

		}

        /// <summary>
        /// Identity token for its owning menu item; two identifiers are equal only when they are
        /// the same object.
        /// </summary>
        internal class AnonymousClassIMenuItemIdentifier : IDataModelerMenuItem_IMenuItemIdentifier
        {
            private MenuItem enclosingInstance;

            public MenuItem Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            public AnonymousClassIMenuItemIdentifier(MenuItem enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(MenuItem enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public override bool Equals(System.Object other)
            {
                // Reference equality, consistent with the inherited identity hash below.
                return (this == other);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Returns the menu item text. </summary>
        /// <returns> the menu item text. </returns>
        public virtual string Text
        {
            // Top-level menu items don't have menu text.
            get
            {
                return "";
            }

        }

        /// <summary>
        /// Adds a menu item to the given menu. </summary>
        /// <param name="menu"> the menu being updated. </param>
        public virtual void  addTo(IDataModelerMenu menu)
        {
		}
	}
	
    /// <summary>
    /// This is a separator menu item.
    /// </summary>
    internal class AnonymousClassMenuItem : MenuItem
    {
        /// <summary>
        /// ToString only labels the marker; the marker is found by reference, not by this text.
        /// </summary>
        public override System.String ToString()
        {
            return "Separator";
        }
    }

    /// <summary>
    /// This is a subMenu item starter.
    /// </summary>
    internal class AnonymousClassMenuItem1 : MenuItem
    {
        public override System.String ToString()
        {
            return "StartSub";
        }
    }

    /// <summary>
    /// This is a subMenu terminator.
    /// </summary>
    internal class AnonymousClassMenuItem2 : MenuItem
    {
        public override System.String ToString()
        {
            return "EndSub";
        }
    }
}
