/*
 * Runs the synchronization commit as a wizard page and reports its progress on a 0–100 bar and a
 * message label. show greys the window's Close system-menu item, switches to the wait cursor,
 * makes the label and bar visible and then calls commit on the interaction on the same thread.
 * While commit runs, progress arrives through the IStatusCallback methods update and
 * updateWithMessage. On success focus moves to the form's accept button; on failure a critical
 * icon and warning text appear. Layout comes from the resource loader, with the nested constant
 * struct supplying the value paired with each key.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;


namespace com.rational.rose.dm.core.user.dbCompareWizard
{
  public class SyncProgressBar : IWizardPage, IStatusCallback
  {
    virtual public string HeaderTitle
    {
      get
      {
        return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SYNC_PROGRESS_BAR_PAGE_HEADER_TITLE);
      }
      
    }
    virtual public string HeaderSubtitle
    {
      get
      {
        return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SYNC_PROGRESS_BAR_PAGE_HEADER_SUBTITLE);
      }
      
    }
    /// <summary>
    /// Forward leads to the finish page. PreviousPage names the options page, but the back button
    /// stays disabled.
    /// </summary>
    virtual public int NextPage
    {
      get
      {
        return DBCompareWizardPageTypes.FINISH_PAGE;
      }
      
    }
    virtual public int PreviousPage
    {
      get
      {
        return DBCompareWizardPageTypes.SYNC_OPTIONS_PAGE;
      }
      
    }
    /// <summary>
    /// The only page in this document that reports AutoForward as true.
    /// </summary>
    virtual public bool AutoForward
    {
      get
      {
        return (true);
      }
      
    }
    /// <summary>
    /// Shows the current progress message; show also uses it to reach the owning form.
    /// </summary>
    private Label m_label;
    private System.Windows.Forms.ProgressBar m_progressBar;
    /// <summary>
    /// Created as a DisposableIconPictureBox so it carries the dispose method defined at the end of
    /// this class.
    /// </summary>
    private PictureBox m_warningPictureBox;
    private Label m_warning;
    
    public SyncProgressBar(Control control)
    {
      m_label = new Label();
      m_progressBar = new System.Windows.Forms.ProgressBar();
      m_warningPictureBox = new DisposableIconPictureBox(this);
      m_warning = new Label();
      
      ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
      
      m_label.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_LABEL_LOCATION_X, ControlPropertyConsts_Fields.LABEL_LOCATION_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_LABEL_LOCATION_Y, ControlPropertyConsts_Fields.LABEL_LOCATION_Y));
      m_label.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_LABEL_SIZE_X, ControlPropertyConsts_Fields.LABEL_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_LABEL_SIZE_Y, ControlPropertyConsts_Fields.LABEL_SIZE_Y));
      m_label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
      m_label.TabStop = false;
      // Starts empty; updateWithMessage fills it in as commit reports progress.
      m_label.Text = "";
      m_label.Visible = false;
      
      m_progressBar.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_BAR_LOCATION_X, ControlPropertyConsts_Fields.PROGRESSBAR_LOCATION_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_BAR_LOCATION_Y, ControlPropertyConsts_Fields.PROGRESSBAR_LOCATION_Y));
      m_progressBar.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_BAR_SIZE_X, ControlPropertyConsts_Fields.PROGRESSBAR_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_BAR_SIZE_Y, ControlPropertyConsts_Fields.PROGRESSBAR_SIZE_Y));
      m_progressBar.TabIndex = ControlPropertyConsts_Fields.PROGRESSBAR_TAB_INDEX;
      m_progressBar.TabStop = false;
      m_progressBar.Visible = false;
      // With a range of 0 to 100, the percentDone given to update and updateWithMessage must lie
      // in it, because ProgressBar.Value throws ArgumentOutOfRangeException outside
      // Minimum..Maximum.
      m_progressBar.Minimum = ControlPropertyConsts_Fields.PROGRESSBAR_MINIMUM_VALUE;
      m_progressBar.Maximum = ControlPropertyConsts_Fields.PROGRESSBAR_MAXIMUM_VALUE;
      
      m_warningPictureBox.BackColor = System.Drawing.SystemColors.Control;
      m_warningPictureBox.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_PBOX_LOCATION_X, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_LOCATION_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_PBOX_LOCATION_Y, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_LOCATION_Y));
      m_warningPictureBox.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_PBOX_SIZE_X, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_PBOX_SIZE_Y, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_SIZE_Y));
      m_warningPictureBox.TabIndex = ControlPropertyConsts_Fields.WARNING_PICTUREBOX_TAB_INDEX;
      m_warningPictureBox.TabStop = false;
      m_warningPictureBox.Visible = false;
      // The critical icon is converted to a bitmap once here and is shown only if commit returns
      // false.
      m_warningPictureBox.Image = GUIResources.queryGUIResources().queryResourceLoader().queryIcon(LocalizedResourcesConsts_Fields.CRITICAL_LARGE_ICON).ToBitmap();
      m_warningPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
      
      m_warning.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_WARN_LOCATION_X, ControlPropertyConsts_Fields.WARNING_LOCATION_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_WARN_LOCATION_Y, ControlPropertyConsts_Fields.WARNING_LOCATION_Y));
      m_warning.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_WARN_SIZE_X, ControlPropertyConsts_Fields.WARNING_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SYNC_PBAR_WARN_SIZE_Y, ControlPropertyConsts_Fields.WARNING_SIZE_Y));
      m_warning.TabIndex = ControlPropertyConsts_Fields.WARNING_TAB_INDEX;
      m_warning.TabStop = false;
      m_warning.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_PROGRESS_BAR_PAGE_WARNING_MESSAGE);
      m_warning.Visible = false;
      
      control.Controls.Add(m_label);
      control.Controls.Add(m_progressBar);
      control.Controls.Add(m_warningPictureBox);
      control.Controls.Add(m_warning);
    }
    
    /// <summary>
    /// Values passed to queryInteger together with each layout key; the progress range and tab
    /// indexes are used directly.
    /// </summary>
    private struct ControlPropertyConsts_Fields{
        public static readonly int LABEL_SIZE_X = 407;
        public static readonly int LABEL_SIZE_Y = 13;
        public static readonly int LABEL_LOCATION_X = 1;
        public static readonly int LABEL_LOCATION_Y = 0;
        public static readonly int LABEL_TAB_INDEX = 2;
        public static readonly int PROGRESSBAR_SIZE_X = 407;
        public static readonly int PROGRESSBAR_SIZE_Y = 16;
        public static readonly int PROGRESSBAR_LOCATION_X = 1;
        public static readonly int PROGRESSBAR_LOCATION_Y = 18;
        public static readonly int PROGRESSBAR_TAB_INDEX = 4;
        public static readonly int PROGRESSBAR_MINIMUM_VALUE = 0;
        public static readonly int PROGRESSBAR_MAXIMUM_VALUE = 100;
        public static readonly int WARNING_PICTUREBOX_SIZE_X = 32;
        public static readonly int WARNING_PICTUREBOX_SIZE_Y = 32;
        public static readonly int WARNING_PICTUREBOX_LOCATION_X = 5;
        public static readonly int WARNING_PICTUREBOX_LOCATION_Y = 69;
        public static readonly int WARNING_PICTUREBOX_TAB_INDEX = 6;
        public static readonly int WARNING_SIZE_X = 325;
        public static readonly int WARNING_SIZE_Y = 100;
        public static readonly int WARNING_LOCATION_X = 57;
        public static readonly int WARNING_LOCATION_Y = 66;
        public static readonly int WARNING_TAB_INDEX = 8;
    }

    public virtual bool show(IWizardInteraction interactor)
    {
      bool retVal = true;

      // Greys the Close item of the form's system menu through user32, disabling the title-bar
      // close while commit runs.
      Win32Api.User32.EnableMenuItem(Win32Api.User32.GetSystemMenu(m_label.FindForm().Handle.ToInt32(), false), Win32Api.Constants.SC_CLOSE, Win32Api.Constants.MF_GRAYED);
      
      // The wait cursor stays on until commit returns, because commit runs on this thread before
      // the cursor is reset below.
      m_label.FindForm().Cursor = Cursors.WaitCursor;
      
      m_label.Visible = true;
      m_progressBar.Visible = true;
      
      // The cast throws for any other interaction type; commit's boolean result becomes show's
      // result.
      retVal = ((ICompareAndSyncDMAndDatabaseWizardInteraction) interactor).commit();
      if (retVal)
      {
        // The cast assumes AcceptButton is a Control, as a Button is; this puts keyboard focus on
        // it.
        m_label.FindForm().ActiveControl = (Control) m_label.FindForm().AcceptButton;
      }
      else
      {
        // On failure the critical icon and warning text appear below the bar.
        m_warningPictureBox.Visible = true;
        m_warning.Visible = true;
      }
      
      m_label.FindForm().Cursor = System.Windows.Forms.Cursors.Default;

      return retVal;
    }
    
    public virtual void hide(IWizardInteraction interactor)
    {
      m_label.Visible = false;
      m_progressBar.Visible = false;
    }
    
    /// <summary>
    /// Called back during commit with a percentage that must stay within the bar's 0–100 range.
    /// </summary>
    public virtual void update(int percentDone)
    {
      m_progressBar.Value = percentDone;
    }
    
    /// <summary>
    /// The message key is the integer sum of the two ids: featureID 1000 with messageID 5 looks up
    /// key 1005. When parameters is non-null it must be a string array, whose entries fill the {0},
    /// {1} placeholders of the text. A missing resource leaves the label blank but still moves the
    /// bar.
    /// </summary>
    public virtual void updateWithMessage(int percentDone, int featureID, int messageID, System.Object parameters)
    {
      System.String messageText = new System.Text.StringBuilder().ToString();
      try
      {
        ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
        messageText = loader.queryString(featureID + messageID);
        if (parameters != null)
          messageText = System.String.Format(messageText, ((String[]) parameters));
      }
      catch (System.Resources.MissingManifestResourceException)
      {
        messageText = "";
      }
      
      m_label.Text = messageText;
      m_progressBar.Value = percentDone;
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
      // Unlike the options page, this page does not resize with the wizard, and its controls carry
      // no anchors.
      return (false);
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
    /// PictureBox whose dispose passes the control's Handle to user32 DestroyIcon and then calls
    /// Dispose. dispose is a method separate from Component.Dispose, so it runs only when invoked
    /// by that name.
    /// </summary>
    internal class DisposableIconPictureBox:PictureBox
    {
      /// <summary>
      /// Returns the page passed to the constructor; it is set once and never changed.
      /// </summary>
      virtual public SyncProgressBar Enclosing_Instance
      {
        get
        {
          return enclosingInstance;
        }
        
      }
      private SyncProgressBar enclosingInstance;
      public DisposableIconPictureBox(SyncProgressBar enclosingInstance)
      {
        InitBlock(enclosingInstance);
      }
      private void  InitBlock(SyncProgressBar enclosingInstance)
      {
        this.enclosingInstance = enclosingInstance;
      }
      public virtual void  dispose()
      {
        Win32Api.User32.DestroyIcon(Handle.ToInt32());
        base.Dispose();
      }
    }
  } // End of class SyncProgressBar
} // End of namespace com.rational.rose.dm.core.user.dbCompareWizard
