/*
 * Builds the Dublin-specific context menus for UML class, attribute, component and package
 * selections, keeps their enabled and checked states in step with the current selection, and maps
 * a menu item's identifier back to a command name. A single shared controller is created lazily by
 * queryMenuControlCenter from an application object. Its constructor looks up the add-in and then
 * builds the four menus, each passing that add-in to its DublinMenu base. updateContextMenuState
 * routes a menu-type code to the matching menu's updateMenuState, and translateToCommandName
 * searches the four menus' items in a fixed order. cleanUp, also run by the finalizer, clears the
 * menus and the shared reference so that a later query builds a fresh controller.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{
    /// <summary>
    /// Instances come only from queryMenuControlCenter because the constructor is private. The
    /// single static field holds the one shared controller.
    /// </summary>
    public class DublinMenuControlCenter
    {
        /// <summary>
        /// Menu item that carries the command name returned when searchForCommandID finds it by
        /// identifier. The name is fixed at construction.
        /// </summary>
        private class MenuItemAndCommandName : DublinMenuItem
        {
            private DublinMenuControlCenter enclosingInstance;

            /// <summary>
            /// The subclass returns this field as its command while the item is unchecked.
            /// </summary>
            internal System.String m_commandName;

            private void InitBlock(DublinMenuControlCenter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            /// <summary>
            /// Virtual so MenuItemAndCommandNames can choose between two names based on the checked
            /// state.
            /// </summary>
            public virtual System.String CommandName
            {
                get { return m_commandName; }
            }

            public DublinMenuControlCenter Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            public MenuItemAndCommandName(DublinMenuControlCenter enclosingInstance, System.String menuText, System.String commandName) : base(menuText)
            {
                InitBlock(enclosingInstance);
                m_commandName = commandName;
            }
        }
        /// <summary>
        /// Toggle item holding two command names. The one passed as commandNameForOn goes to the
        /// base field, and the other is used while the item is checked.
        /// </summary>
        private class MenuItemAndCommandNames : MenuItemAndCommandName
        {
            private DublinMenuControlCenter enclosingInstance;

            /// <summary>
            /// Returned instead of the base name while Checked is true.
            /// </summary>
            private System.String m_commandNameForOff;

            private void InitBlock(DublinMenuControlCenter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public override System.String CommandName
            {
                get
                {
                    // Example: on the object-identity item, an attribute that already is the
                    // identity is shown checked, so this yields
                    // SET_ATTRIBUTE_AS_NOT_OBJECT_IDENTITY. When unchecked it yields
                    // SET_ATTRIBUTE_AS_OBJECT_IDENTITY, so the returned command reverses the
                    // current state.
                    if (Checked == true)
                    {
                        return m_commandNameForOff;
                    }
                    else
                    {
                        return m_commandName;
                    }
                }
            }

            public DublinMenuControlCenter Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            public MenuItemAndCommandNames(DublinMenuControlCenter enclosingInstance, System.String menuText, System.String commandNameForOn, System.String commandNameForOff) : base(enclosingInstance, menuText, commandNameForOn)
            {
                InitBlock(enclosingInstance);
                m_commandNameForOff = commandNameForOff;
            }
        }
        /// <summary>
        /// Context menu for UML classes. It holds a submenu with column and trigger items, a
        /// separator, and a stored-procedure item whose enabled state is set apart from the menu's
        /// own.
        /// </summary>
        private class DublinClassMenu : DublinMenu
        {
            private DublinMenuControlCenter enclosingInstance;

            /// <summary>
            /// Kept so updateMenuState can toggle the stored-procedure item separately from the
            /// whole menu.
            /// </summary>
            private IDataModelerMenuItem m_newStoredProcedure;

            private void InitBlock(DublinMenuControlCenter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public DublinMenuControlCenter Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            public DublinClassMenu(DublinMenuControlCenter enclosingInstance) : base(enclosingInstance.m_addIn, DublinMenu.MENU_ID_UML_CLASS)
            {
                InitBlock(enclosingInstance);
                try
                {
                    // The item array lists entries in display order, and submenu entries are
                    // bracketed by START_SUB_MENU and END_SUB_MENU. If a resource string is
                    // missing, the exception is raised while the array is being built, before add
                    // runs, so the menu receives none of these items.
                    ResourceLoader resLoader = AddInInfo.queryAddInInfo().queryResourceLoader();
                    IDataModelerMenuItem[] menuItems = new IDataModelerMenuItem[] { IDataModelerMenuItem_Fields.START_SUB_MENU, new DublinMenuItem(resLoader.queryString(ResourceIDs_Fields.SUBMENU_NEW)), new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_COLUMN), CommandControlCenter.ADD_COLUMN), new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_TRIGGER), CommandControlCenter.ADD_TRIGGER), IDataModelerMenuItem_Fields.SEPARATOR, m_newStoredProcedure = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_STORED_PROCEDURE), CommandControlCenter.ADD_STORED_PROCEDURE), IDataModelerMenuItem_Fields.END_SUB_MENU };
                    this.add(menuItems);
                }
                catch (System.Resources.MissingManifestResourceException e)
                {
                }
            }

            /// <summary>
            /// Reads the active model's selection and sets the menu's state. Anything other than
            /// exactly one non-null selected item disables the whole menu.
            /// </summary>
            public virtual void updateMenuState(IDataModelerApplication dmApp)
            {
                IDataModelerItem[] selectedItems = dmApp.queryActiveModel().queryAllSelected();
                // A null selection array counts as zero items. That fails the single-selection
                // test, and because || short-circuits, selectedItems[0] is never read when the
                // count is not 1.
                int numSelected = selectedItems == null ? 0 : selectedItems.Length;
                if ((1 != numSelected) || (null == selectedItems[0]))
                {
                    this.Enabled = false;
                }
                else if (selectedItems[0].Table)
                {
                    // A selected table enables the menu but keeps the stored-procedure item
                    // disabled.
                    this.Enabled = true;
                    m_newStoredProcedure.Enabled = false;
                }
                else if (selectedItems[0].OMClass)
                {
                    // disable menu for OM classes
                    this.Enabled = false;
                }
                else if (selectedItems[0].StoredProcedurePackage)
                {
                    // For a stored-procedure package the menu itself is disabled while the
                    // stored-procedure item is set enabled.
                    this.Enabled = false;
                    m_newStoredProcedure.Enabled = true;
                }
                else
                {
                    this.Enabled = false;
                }
                return ;
            }
        }
        /// <summary>
        /// Context menu for UML attributes with a single toggle item for object identity. Its
        /// checked state decides which command the item maps to.
        /// </summary>
        private class DublinAttributeMenu : DublinMenu
        {
            private DublinMenuControlCenter enclosingInstance;

            /// <summary>
            /// Kept so updateMenuState can set this item's enabled and checked flags directly.
            /// </summary>
            private IDataModelerMenuItem m_setAttributeAsObjectIdentity;

            private void InitBlock(DublinMenuControlCenter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public DublinMenuControlCenter Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            public DublinAttributeMenu(DublinMenuControlCenter enclosingInstance) : base(enclosingInstance.m_addIn, DublinMenu.MENU_ID_UML_ATTRIBUTE)
            {
                InitBlock(enclosingInstance);
                try
                {
                    ResourceLoader resLoader = AddInInfo.queryAddInInfo().queryResourceLoader();
                    IDataModelerMenuItem[] menuItems = new IDataModelerMenuItem[] { m_setAttributeAsObjectIdentity = new MenuItemAndCommandNames(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.SET_ATTRIBUTE_AS_OBJECT_IDENTITY), CommandControlCenter.SET_ATTRIBUTE_AS_OBJECT_IDENTITY, CommandControlCenter.SET_ATTRIBUTE_AS_NOT_OBJECT_IDENTITY) };
                    this.add(menuItems);
                }
                catch (System.Resources.MissingManifestResourceException e)
                {
                }
            }

            public virtual void updateMenuState(IDataModelerApplication dmApp)
            {
                IDataModelerItem[] selectedItems = dmApp.queryActiveModel().queryAllSelected();
                int numSelected = selectedItems == null ? 0 : selectedItems.Length;
                // Only this branch touches the menu's own Enabled flag. The other branches set
                // just the toggle item.
                if ((1 != numSelected) || (null == selectedItems[0]))
                {
                    this.Enabled = false;
                }
                else if (selectedItems[0].ObjectIdentityAttribute)
                {
                    // An attribute that already is the object identity is shown checked, so its
                    // CommandName becomes the "not object identity" command.
                    m_setAttributeAsObjectIdentity.Enabled = true;
                    m_setAttributeAsObjectIdentity.Checked = true;
                }
                else if (selectedItems[0].Column)
                {
                    // disable the OI menu for dm.Columns
                    m_setAttributeAsObjectIdentity.Enabled = false;
                }
                else if (selectedItems[0].ViewColumn)
                {
                    // View columns are handled like columns: the item is disabled, and its checked
                    // state is not changed here.
                    m_setAttributeAsObjectIdentity.Enabled = false;
                }
                else
                {
                    // Any other single attribute is offered as a candidate identity. It is enabled
                    // and unchecked, so CommandName returns the "set as object identity" command.
                    m_setAttributeAsObjectIdentity.Enabled = true;
                    m_setAttributeAsObjectIdentity.Checked = false;
                }
                return ;
            }
        }
        /// <summary>
        /// Context menu for UML components. It holds a submenu with a tablespace item, followed by
        /// a forward-engineering item outside that submenu.
        /// </summary>
        private class DublinComponentMenu : DublinMenu
        {
            private DublinMenuControlCenter enclosingInstance;

            private void InitBlock(DublinMenuControlCenter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public DublinMenuControlCenter Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            public DublinComponentMenu(DublinMenuControlCenter enclosingInstance) : base(enclosingInstance.m_addIn, DublinMenu.MENU_ID_UML_COMPONENT)
            {
                InitBlock(enclosingInstance);
                try
                {
                    ResourceLoader resLoader = AddInInfo.queryAddInInfo().queryResourceLoader();
                    IDataModelerMenuItem[] menuItems = new IDataModelerMenuItem[] { IDataModelerMenuItem_Fields.START_SUB_MENU, new DublinMenuItem(resLoader.queryString(ResourceIDs_Fields.SUBMENU_NEW)), new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_TABLESPACE), CommandControlCenter.ADD_TABLESPACE), IDataModelerMenuItem_Fields.END_SUB_MENU, new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.FORWARD_ENGINEER), CommandControlCenter.FORWARD_ENGINEER) };
                    this.add(menuItems);
                }
                catch (System.Resources.MissingManifestResourceException e)
                {
                }
            }

            public virtual void updateMenuState(IDataModelerApplication dmApp)
            {
                IDataModelerItem[] selectedItems = dmApp.queryActiveModel().queryAllSelected();
                int numSelected = selectedItems == null ? 0 : selectedItems.Length;
                // Only a selected database enables the menu. OM components and every other kind of
                // item leave it disabled.
                if ((1 != numSelected) || (null == selectedItems[0]))
                {
                    this.Enabled = false;
                }
                else if (selectedItems[0].Database)
                {
                    this.Enabled = true;
                }
                else if (selectedItems[0].OMComponent)
                {
                    // dublin doesn't support Tablespaces for an OMComponent
                    this.Enabled = false;
                }
                else
                {
                    this.Enabled = false;
                }
                return ;
            }
        }
        /// <summary>
        /// Context menu for UML packages. It has a creation submenu, a diagram item, and
        /// engineering, transform, compare and shorten-name items.
        /// </summary>
        private class DublinPackageMenu : DublinMenu
        {
            private DublinMenuControlCenter enclosingInstance;

            /// <summary>
            /// These fields keep references into the item array so updateMenuState can enable items
            /// one at a time.
            /// </summary>
            private IDataModelerMenuItem m_newSchema;
            private IDataModelerMenuItem m_newTable;
            private IDataModelerMenuItem m_newView;
            private IDataModelerMenuItem m_newDatabase;
            private IDataModelerMenuItem m_newDomainPackage;
            private IDataModelerMenuItem m_newDomain;
            private IDataModelerMenuItem m_newStoredProcedurePackage;
            private IDataModelerMenuItem m_newDmDiagram;
            private IDataModelerMenuItem m_forwardEngineer;
            private IDataModelerMenuItem m_transformToDM;
            private IDataModelerMenuItem m_transformToOM;
            private IDataModelerMenuItem m_compareAndSync;
            private IDataModelerMenuItem m_compareDMToOM;
            private IDataModelerMenuItem m_shortenName;

            private void InitBlock(DublinMenuControlCenter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public DublinMenuControlCenter Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            public DublinPackageMenu(DublinMenuControlCenter enclosingInstance) : base(enclosingInstance.m_addIn, DublinMenu.MENU_ID_UML_PACKAGE)
            {
                InitBlock(enclosingInstance);
                try
                {
                    ResourceLoader resLoader = AddInInfo.queryAddInInfo().queryResourceLoader();
                    IDataModelerMenuItem[] menuItems = new IDataModelerMenuItem[] { IDataModelerMenuItem_Fields.START_SUB_MENU, new DublinMenuItem(resLoader.queryString(ResourceIDs_Fields.SUBMENU_NEW)), m_newDatabase = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_DATABASE), CommandControlCenter.ADD_DATABASE), m_newDomain = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_DOMAIN), CommandControlCenter.ADD_DOMAIN), m_newDomainPackage = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_DOMAIN_PACKAGE), CommandControlCenter.ADD_DOMAIN_PACKAGE), m_newSchema = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_SCHEMA), CommandControlCenter.ADD_SCHEMA), m_newStoredProcedurePackage = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_STORED_PROCEDURE_PACKAGE), CommandControlCenter.ADD_STORED_PROCEDURE_PACKAGE), m_newTable = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_TABLE), CommandControlCenter.ADD_TABLE), m_newView = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_VIEW), CommandControlCenter.ADD_VIEW), IDataModelerMenuItem_Fields.SEPARATOR, m_newDmDiagram = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.NEW_DATA_MODEL_DIAGRAM), CommandControlCenter.ADD_DATAMODEL_DIAGRAM), IDataModelerMenuItem_Fields.END_SUB_MENU, m_forwardEngineer = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.FORWARD_ENGINEER), CommandControlCenter.FORWARD_ENGINEER), m_transformToDM = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.TRANSFORM_TO_DM), CommandControlCenter.TRANSFORM_TO_DM), m_transformToOM = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.TRANSFORM_TO_OM), CommandControlCenter.TRANSFORM_TO_OM), m_compareAndSync = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.COMPARE_AND_SYNC), CommandControlCenter.COMPARE_SCHEMA), m_compareDMToOM = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.COMPARE_DM_TO_OM), CommandControlCenter.COMPARE_DM_TO_OM), m_shortenName = new MenuItemAndCommandName(enclosingInstance, resLoader.queryString(ResourceIDs_Fields.SHORTNAME_ENGINEER), CommandControlCenter.SHORTEN_NAME) };
                    this.add(menuItems);
                }
                catch (System.Resources.MissingManifestResourceException e)
                {
                }
            }

            public virtual void updateMenuState(IDataModelerApplication dmApp)
            {
                // The whole menu is disabled, and the shorten-name item is reset to disabled and
                // unchecked, before the early return. These states therefore hold even when the
                // selection does not qualify.
                this.Enabled = false;
                IDataModelerItem[] selectedItems = dmApp.queryActiveModel().queryAllSelected();
                int numSelected = selectedItems == null ? 0 : selectedItems.Length;
                m_shortenName.Enabled = false;
                m_shortenName.Checked = false;
                if ((1 != numSelected) || (null == selectedItems[0]))
                    return ;
                // The branches are tested in order, and only the first matching kind applies. For
                // example, a selected schema enables the table, view, diagram,
                // forward-engineering, transform-to-OM, compare, stored-procedure-package and
                // shorten-name items.
                if ((selectedItems[0].ComponentViewPackage || selectedItems[0].ComponentViewRoot))
                {
                    m_newDatabase.Enabled = true;
                }
                else if (selectedItems[0].LogicalViewRoot)
                {
                    m_newSchema.Enabled = true;
                    m_newDomainPackage.Enabled = true;
                }
                else if (selectedItems[0].OMPackage)
                {
                    m_transformToDM.Enabled = true;
                }
                else if (selectedItems[0].Schema)
                {
                    m_newTable.Enabled = true;
                    m_newView.Enabled = true;
                    m_newDmDiagram.Enabled = true;
                    m_forwardEngineer.Enabled = true;
                    m_transformToOM.Enabled = true;
                    m_compareAndSync.Enabled = true;
                    m_newStoredProcedurePackage.Enabled = true;
                    m_compareDMToOM.Enabled = true;
                    m_shortenName.Enabled = true;
                    // The shorten-name item takes the schema's ShortenNameEngine flag as its
                    // checked state.
                    if (selectedItems[0].ShortenNameEngine)
                    {
                        m_shortenName.Checked = true;
                    }
                    else
                    {
                        m_shortenName.Checked = false;
                    }
                }
                else if (selectedItems[0].SchemaRoot)
                {
                    m_newSchema.Enabled = true;
                }
                else if (selectedItems[0].GlobalTypesRoot)
                {
                    m_newDomainPackage.Enabled = true;
                }
                else if (selectedItems[0].DomainPackage)
                {
                    m_newDomain.Enabled = true;
                }
                return ;
            }
        }
        /// <summary>
        /// Add-in looked up by tool name in the constructor and read by each menu's base
        /// constructor. It stays null if the lookup threw, and cleanUp clears it.
        /// </summary>
        private IDataModelerAddIn m_addIn;

        private DublinClassMenu m_classMenu;

        private DublinComponentMenu m_componentMenu = null;

        private DublinPackageMenu m_packageMenu;

        private DublinAttributeMenu m_attributeMenu;

        /// <summary>
        /// Shared instance handed out by queryMenuControlCenter. cleanUp resets it only when it
        /// still refers to the instance being cleaned.
        /// </summary>
        private static DublinMenuControlCenter s_menuControlCenter = null;

        /// <summary>
        /// Drops every menu and, if the shared instance is this one, clears it under the same type
        /// lock used by queryMenuControlCenter, so the next query builds a new controller from the
        /// dmApp passed then.
        /// </summary>
        public virtual void  cleanUp()
        {
            m_addIn = null;
            m_classMenu = null;
            m_componentMenu = null;
            m_packageMenu = null;
            m_attributeMenu = null;
            lock (typeof(DublinMenuControlCenter))
            {
                if (s_menuControlCenter == this)
                    s_menuControlCenter = null;
            }
        }

        /// <summary>
        /// The finalizer runs the same teardown, so a collected instance also clears the static
        /// reference if it still points at that instance.
        /// </summary>
        ~DublinMenuControlCenter()
        {
            cleanUp();
        }

        private DublinMenuControlCenter(IDataModelerApplication dmApp)
        {
            try
            {
                // This must run first, because each menu constructor passes
                // enclosingInstance.m_addIn to DublinMenu. If the add-in is not found, the
                // exception skips all four menu constructions and leaves them null.
                // updateContextMenuState and translateToCommandName detect that through
                // m_classMenu.
                m_addIn = dmApp.queryAddIn(RegistryConsts_Fields.ROSE_2_DM_COMM_TOOL_NAME);
                m_classMenu = new DublinClassMenu(this);
                m_componentMenu = new DublinComponentMenu(this);
                m_packageMenu = new DublinPackageMenu(this);
                m_attributeMenu = new DublinAttributeMenu(this);
            }
            catch (AddInNotFoundException e)
            {
            }
        }

        /// <summary>
        /// Maps a menu item identifier, as a string, to the command name carried by the matching
        /// item. It throws NoSuchCommandException when nothing matches.
        /// </summary>
        public virtual System.String translateToCommandName(IDataModelerApplication dmApp, System.String commandID)
        {
            System.String commandName = null;
            // m_classMenu is null when the add-in lookup failed or after cleanUp, so every ID is
            // then reported as unknown.
            if (null == m_classMenu)
                throw new NoSuchCommandException("commandID " + commandID + " doesn't exist!");
            // Menus are searched in the order class, component, package, attribute. The first menu
            // with a matching identifier decides the result, so later menus are not consulted once
            // a match is found.
            if ((commandName = searchForCommandID(commandID, m_classMenu.queryMenuItems())) == null)
            {
                if ((commandName = searchForCommandID(commandID, m_componentMenu.queryMenuItems())) == null)
                {
                    if ((commandName = searchForCommandID(commandID, m_packageMenu.queryMenuItems())) == null)
                    {
                        if ((commandName = searchForCommandID(commandID, m_attributeMenu.queryMenuItems())) == null)
                        {
                            throw new NoSuchCommandException("commandID " + commandID + " doesn't exist!");
                        }
                    }
                }
            }
            return commandName;
        }

        /// <summary>
        /// menuType is compared with each menu's queryRoseMenuType in turn. A type that matches
        /// none of the four disables all of them.
        /// </summary>
        public virtual void  updateContextMenuState(IDataModelerApplication dmApp, int menuType)
        {
            // No menus exist if construction failed or cleanUp ran, so there is nothing to update.
            if (null == m_classMenu)
                return ;
            if (menuType == m_classMenu.queryRoseMenuType())
            {
                m_classMenu.updateMenuState(dmApp);
            }
            else if (menuType == m_componentMenu.queryRoseMenuType())
            {
                m_componentMenu.updateMenuState(dmApp);
            }
            else if (menuType == m_packageMenu.queryRoseMenuType())
            {
                m_packageMenu.updateMenuState(dmApp);
            }
            else if (menuType == m_attributeMenu.queryRoseMenuType())
            {
                m_attributeMenu.updateMenuState(dmApp);
            }
            else
            {
                disableAllMenus();
            }
            return ;
        }

        /// <summary>
        /// Clears only each menu's own Enabled flag. Item-level states set by earlier updates are
        /// left as they were.
        /// </summary>
        private void  disableAllMenus()
        {
            m_classMenu.Enabled = false;
            m_componentMenu.Enabled = false;
            m_packageMenu.Enabled = false;
            m_attributeMenu.Enabled = false;
        }

        /// <summary>
        /// Double-checked locking on the type object, which is the same lock cleanUp takes. The
        /// outer test skips locking once an instance exists, and the inner test stops two threads
        /// that both saw null from each creating a controller.
        /// </summary>
        public static DublinMenuControlCenter queryMenuControlCenter(IDataModelerApplication dmApp)
        {
            if (DublinMenuControlCenter.s_menuControlCenter == null)
            {
                lock (typeof(DublinMenuControlCenter))
                {
                    if (DublinMenuControlCenter.s_menuControlCenter == null)
                    {
                        // dmApp is needed only to build the controller. Once an instance exists,
                        // the argument is not read, even if it is null.
                        if (null == dmApp)
                            throw new System.ArgumentException("dmApp param must not be null on first query!");
                        DublinMenuControlCenter.s_menuControlCenter = new DublinMenuControlCenter(dmApp);
                    }
                }
            }
            return DublinMenuControlCenter.s_menuControlCenter;
        }

        /// <summary>
        /// Linear scan that returns the CommandName of the first item whose identifier string
        /// equals commandID. It returns null when menuItems is null or nothing matches.
        /// </summary>
        private System.String searchForCommandID(System.String commandID, IDataModelerMenuItem[] menuItems)
        {
            System.String commandName = null;
            if (null != menuItems)
            {
                for (int index = 0, numItems = menuItems.Length; index < numItems; index++)
                {
                    IDataModelerMenuItem item = menuItems[index];
                    // commandID must not be null, since CompareTo is called on it. A result of
                    // zero from String.CompareTo is taken as equality.
                    if (commandID.CompareTo(item.MenuItemIdentifier.ToString()) == 0)
                    {
                        // The cast assumes the matched item is a MenuItemAndCommandName. For a
                        // toggle item, the virtual CommandName gives the name that matches its
                        // current checked state.
                        commandName = ((MenuItemAndCommandName)item).CommandName;
                        break;
                    }
                }
            }
            return commandName;
        }
    }
}
