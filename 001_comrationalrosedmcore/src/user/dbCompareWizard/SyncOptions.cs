/*
 * Builds the synchronization-options page of the database compare wizard: a label, a detail list
 * of sync items and a small toolbar. The constructor creates all three hidden and adds them to the
 * host control. show casts the interaction to the compare-and-sync type, sets the database column
 * heading from the reverse-engineer type and loads the list from the interaction; hide only hides
 * the three controls again. Toolbar clicks and context-menu picks both end either in the same
 * private setters, which assign an action to the selected list items, or in report saving and
 * select-all. The list is the only state those handlers share.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;


namespace com.rational.rose.dm.core.user.dbCompareWizard
{
  public class SyncOptions : IWizardPage
  {
    /// <summary>
    /// Both header strings are looked up through the resource loader on every access rather than
    /// cached.
    /// </summary>
    virtual public string HeaderTitle
    {
      get
      {
        return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SYNC_OPTIONS_PAGE_HEADER_TITLE);
      }
      
    }
    virtual public string HeaderSubtitle
    {
      get
      {
        return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SYNC_OPTIONS_PAGE_HEADER_SUBTITLE);
      }
      
    }
    /// <summary>
    /// Forward leads to the sync progress page, whose show calls commit. PreviousPage names the
    /// differences page, but querySupportsBackButton returns false, so back is not offered here.
    /// </summary>
    virtual public int NextPage
    {
      get
      {
        return DBCompareWizardPageTypes.SYNC_PROGRESSBAR_PAGE;
      }
      
    }
    virtual public int PreviousPage
    {
      get
      {
        return DBCompareWizardPageTypes.DIFFERENCES_PAGE;
      }
      
    }
    virtual public bool AutoForward
    {
      get
      {
        return (false);
      }
      
    }
    /// <summary>
    /// Gets the report from the list control on each access; only generateReport(string) reads it.
    /// </summary>
    private StringBuilder Report
    {
      get
      {
        StringBuilder sb = m_syncItemListView.Report;
        return sb;
      }
      
    }
    /// <summary>
    /// Null until show is first called, which sets it from the interaction passed in.
    /// </summary>
    private ICompareAndSyncDMAndDatabaseWizardInteraction m_interactor = null;
    private Control m_control = null;
    private Label m_label;
    private SyncItemList m_syncItemListView;
    private CompareToolBar m_toolBar = null;
    
    public SyncOptions(Control control)
    {
      m_control = control;
      m_label = new Label();
      m_syncItemListView = new SyncItemList();
      m_toolBar = new CompareToolBar(new ToolBarButtonClickEventHandler(this.onToolBarButtonClicked));
      
      ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
      
      m_label.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_OPT_LABEL_LOCATION_X, 0), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_OPT_LABEL_LOCATION_Y, 9));
      m_label.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_OPT_LABEL_SIZE_X, 282), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_OPT_LABEL_SIZE_Y, 13));
      m_label.TabIndex = 2;
      m_label.TabStop = false;
      m_label.Text = loader.queryString(LocalizedResourcesConsts_Fields.DIFFERENCES_LABEL_TEXT);
      m_label.Visible = false;
      
      m_syncItemListView.View = View.Details;
      m_syncItemListView.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_OPT_LIST_LOCATION_X, 0), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_OPT_LIST_LOCATION_Y, 25));
      // Width follows the host. Height is the client height minus an offset, 25 unless the loader
      // supplies another value, so a 300-pixel client gives a 275-pixel list. The four-side anchor
      // then lets it stretch with the wizard, which matches querySupportsResizing returning true.
      m_syncItemListView.Size = new Size(control.Width, control.ClientSize.Height - loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_OPT_LIST_SIZE_Y_OFFSET, 25));
      m_syncItemListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      m_syncItemListView.Visible = false;
      m_syncItemListView.TabIndex = 4;
      // Items of this right-click menu are routed to onMenuItemSelected, which dispatches on their
      // text.
      m_syncItemListView.ContextMenu = new CompareMenu(new EventHandler(onMenuItemSelected));
      
      m_toolBar.Visible = false;
      // The toolbar uses fixed coordinates instead of loader values and is anchored top-right, so
      // it stays in that corner when the page widens.
      m_toolBar.Location = new Point(285, 0);
      m_toolBar.Size = new Size(124, 22);
      m_toolBar.Dock = DockStyle.None;
      m_toolBar.Divider = false;
      m_toolBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      
      // Controls are added to the host once here; show and hide only toggle Visible.
      control.Controls.Add(m_toolBar);
      control.Controls.Add(m_label);
      control.Controls.Add(m_syncItemListView);
    }
    
    public virtual bool show(IWizardInteraction interactor)
    {
      bool retVal = true;
      ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
      
      // A hard cast: an interaction of any other type throws InvalidCastException here, before any
      // control is made visible.
      m_interactor = (ICompareAndSyncDMAndDatabaseWizardInteraction) interactor;
      
      m_label.Visible = true;
      m_syncItemListView.Visible = true;
      m_toolBar.Visible = true;
      
      // When ReverseEngineerType equals ReverseEngineerTypes.DATABASE the column takes the DDL
      // heading; every other value takes the database heading.
      if (ReverseEngineerTypes.DATABASE == m_interactor.ReverseEngineerType)
      {
        m_syncItemListView.Columns[SyncItemList.DATABASE_COLUMN].Text = loader.queryString(LocalizedResourcesConsts_Fields.DDL_COLUMN_TEXT);
      }
      else
      {
        m_syncItemListView.Columns[SyncItemList.DATABASE_COLUMN].Text = loader.queryString(LocalizedResourcesConsts_Fields.DATABASE_COLUMN_TEXT);
      }
      // The list is filled from the interaction each time the page is shown.
      m_syncItemListView.load((ICompareAndSyncDMAndDatabaseWizardInteraction) interactor);
      // Always true; this page never refuses to display.
      return retVal;
    }
    
    public virtual void hide(IWizardInteraction interactor)
    {
      m_label.Visible = false;
      m_syncItemListView.Visible = false;
      m_toolBar.Visible = false;
    }
    
    /**
    * Returns true if the wizard framework should enable WIZARD_BACK_BUTTON  on this page
    * @return boolean :	 the flag indicating whether to enable WIZARD_BACK_BUTTON  or not
    */
    public virtual bool querySupportsBackButton()
    {
      return (false);
    }
    
    /**
    * Returns true if the wizard framework should enable WIZARD_CANCEL_BUTTON  on this page
    * @return boolean :	 the flag indicating whether to enable WIZARD_CANCEL_BUTTON  or not
    */
    public virtual bool querySupportsCancelButton()
    {
      return (true);
    }
    
    /**
    * This method determines if a wizard page will resize if the wizard
    * is resized.
    */
    public virtual bool querySupportsResizing()
    {
      return (true);
    }
    
    /**
    * Each page is responsible for validating its own data when the user
    * clicks the next or finish buttons.
    * @return boolean : indicating whether validation was successful
    */
    public virtual bool validateData(IWizardInteraction interactor)
    {
      bool retVal = true;
      return retVal;
    }
    
    /// <summary>
    /// Buttons are told apart by comparing their tooltip with localized strings, so a button whose
    /// tooltip matches none of the five does nothing. Changing one of those resource strings also
    /// changes which button triggers which action.
    /// </summary>
    private void  onToolBarButtonClicked(object source, ToolBarButtonClickEventArgs event_Renamed)
    {
      ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
      
      if (event_Renamed.Button.ToolTipText.Equals(loader.queryString(LocalizedResourcesConsts_Fields.SAVE_TOOLTIP)))
      {
        generateReport();
      }
      else if (event_Renamed.Button.ToolTipText.Equals(loader.queryString(LocalizedResourcesConsts_Fields.IMPORT_TOOLTIP)))
      {
        setSelectedSyncItemsActionToImport();
      }
      else if (event_Renamed.Button.ToolTipText.Equals(loader.queryString(LocalizedResourcesConsts_Fields.EXPORT_TOOLTIP)))
      {
        setSelectedSyncItemsActionToExport();
      }
      else if (event_Renamed.Button.ToolTipText.Equals(loader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP)))
      {
        setSelectedSyncItemsActionToDelete();
      }
      else if (event_Renamed.Button.ToolTipText.Equals(loader.queryString(LocalizedResourcesConsts_Fields.IGNORE_TOOLTIP)))
      {
        setSelectedSyncItemsActionToIgnore();
      }
    }
    
    /// <summary>
    /// Same text-matching dispatch for the context menu, with select-all in place of save. source
    /// must be a MenuItem or the cast throws.
    /// </summary>
    private void  onMenuItemSelected(object source, EventArgs event_Renamed)
    {
      ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
      
      if (((MenuItem) source).Text.Equals(loader.queryString(LocalizedResourcesConsts_Fields.SELECT_ALL_MENUITEM_TEXT)))
      {
        selectAllListViewItems();
      }
      else if (((MenuItem) source).Text.Equals(loader.queryString(LocalizedResourcesConsts_Fields.IMPORT_MENUITEM_TEXT)))
      {
        setSelectedSyncItemsActionToImport();
      }
      else if (((MenuItem) source).Text.Equals(loader.queryString(LocalizedResourcesConsts_Fields.EXPORT_MENUITEM_TEXT)))
      {
        setSelectedSyncItemsActionToExport();
      }
      else if (((MenuItem) source).Text.Equals(loader.queryString(LocalizedResourcesConsts_Fields.DELETE_MENUITEM_TEXT)))
      {
        setSelectedSyncItemsActionToDelete();
      }
      else if (((MenuItem) source).Text.Equals(loader.queryString(LocalizedResourcesConsts_Fields.IGNORE_MENUITEM_TEXT)))
      {
        setSelectedSyncItemsActionToIgnore();
      }
    }
    
    private void  generateReport()
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.REPORT_FILE_FILTER);
      saveFileDialog.FilterIndex = 1;
      saveFileDialog.InitialDirectory = "";
      // ShowDialog returns a DialogResult in which 1 is OK; cancelling or closing the dialog
      // writes nothing.
      int result = (int) saveFileDialog.ShowDialog();
      if (result == 1)
      {
        generateReport(saveFileDialog.FileName);
      }
    }
    
    /// <summary>
    /// The whole report goes out in one WriteLine. On any exception the writer is closed if it was
    /// opened and the stack trace goes to standard error; the user sees no message and the caller
    /// carries on.
    /// </summary>
    private void  generateReport(System.String filePath)
    {
      StreamWriter reportFile = null;
      try
      {
        reportFile = new StreamWriter(filePath);
        reportFile.WriteLine(Report);
        reportFile.Close();
      }
      catch (System.Exception e)
      {
        if (reportFile != null)
          reportFile.Close();
        SupportClass.WriteStackTrace(e, Console.Error);
      }
    }
    
    /// <summary>
    /// Copies the items into an array first, then sets Selected on each; an empty list leaves both
    /// loops with nothing to do.
    /// </summary>
    private void  selectAllListViewItems()
    {
      ListViewItem[] items = new ListViewItem[m_syncItemListView.Items.Count];
      for (int i = 0; i < m_syncItemListView.Items.Count; i++)
        items[i] = m_syncItemListView.Items[i];
      for (int i = 0; i < items.Length; i++)
        items[i].Selected = true;
    }
    
    /// <summary>
    /// Each of these four setters assigns one action through SyncItemList.SelectedSyncItemsAction;
    /// both the toolbar and the context menu reach them.
    /// </summary>
    private void  setSelectedSyncItemsActionToIgnore()
    {
      m_syncItemListView.SelectedSyncItemsAction = SyncItemListActions.IGNORE;
    }
    
    private void  setSelectedSyncItemsActionToDelete()
    {
      m_syncItemListView.SelectedSyncItemsAction = SyncItemListActions.DELETE;
    }
    
    private void  setSelectedSyncItemsActionToImport()
    {
      m_syncItemListView.SelectedSyncItemsAction = SyncItemListActions.IMPORT;
    }
    
    private void  setSelectedSyncItemsActionToExport()
    {
      m_syncItemListView.SelectedSyncItemsAction = SyncItemListActions.EXPORT;
    }
  } // End of class SyncOptions
} // End of namespace com.rational.rose.dm.core.user.dbCompareWizard
