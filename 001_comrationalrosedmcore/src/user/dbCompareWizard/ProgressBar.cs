/*
 * Builds and drives the progress page of a database comparison wizard. The constructor creates a
 * status label, a 0 to 100 progress bar, a warning icon and a warning message. It sizes and places
 * each one from localized resource integers, hides them all and adds them to the given container.
 * When show runs, it disables a system-menu entry, sets a wait cursor and calls commitCompare on
 * the interactor, passing this object as the status callback, so update and updateWithMessage move
 * the bar and rewrite the label while that call runs. The commit result decides whether focus
 * moves to the accept button or the warning controls appear.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;
   using com.rational.rose.dm.core.collaboration.interaction.modelElements;
   using com.rational.rose.dm.core.user.foundation;
   using com.rational.rose.dm.util.resources;
   using static com.rational.rose.dm.core.user.Win32Api;

   /// <exclude/>
   public class ProgressBar : IWizardPage, IStatusCallback
   {
      #region [Constructors]

      /// <summary>
      /// The control class for the ProgressBar
      /// </summary>
      public ProgressBar(Control control)
      {
         // One loader serves every position and size lookup below. Each queryInteger call pairs a
         // localized key with the matching ControlPropertyConsts value as its second argument.
         ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

         // Label
         this.m_label = new Label();
         // With the ControlPropertyConsts values the label sits at (1, 0) and measures 407 by 13.
         // Its bottom edge at y 13 leaves a 5-pixel gap above the progress bar, which starts at y
         // 18.
         this.m_label.Location = 
            new Point (resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_LABEL_LOCATION_X,
                                          ControlPropertyConsts.LABEL_LOCATION_X),
                       resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_LABEL_LOCATION_Y,
                                          ControlPropertyConsts.LABEL_LOCATION_Y));
         this.m_label.Size = 
            new System.Drawing.Size(resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_LABEL_SIZE_X, 
                                          ControlPropertyConsts.LABEL_SIZE_X),
                                    resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_LABEL_SIZE_Y, 
                                          ControlPropertyConsts.LABEL_SIZE_Y));
         this.m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
         this.m_label.TabStop = false;
         // The label starts empty; updateWithMessage later fills it with each formatted status
         // message.
         this.m_label.Text = "";
         // Every control built here starts hidden. show reveals the label and bar, and only a
         // failed commit reveals the warning icon and text.
         this.m_label.Visible = false;

         // ProgressBar
         this.m_progressBar = new System.Windows.Forms.ProgressBar();
         this.m_progressBar.Location = 
            new System.Drawing.Point (resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BAR_LOCATION_X,
                                          ControlPropertyConsts.PROGRESSBAR_LOCATION_X),
                                      resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BAR_LOCATION_Y,
                                          ControlPropertyConsts.PROGRESSBAR_LOCATION_Y));
         this.m_progressBar.Size = 
            new System.Drawing.Size(resources.queryInteger(
                                       LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BAR_SIZE_X,
                                       ControlPropertyConsts.PROGRESSBAR_SIZE_X),
                                    resources.queryInteger(
                                       LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BAR_SIZE_Y,
                                       ControlPropertyConsts.PROGRESSBAR_SIZE_Y));
         this.m_progressBar.TabIndex = ControlPropertyConsts.PROGRESSBAR_TAB_INDEX;
         this.m_progressBar.TabStop = false;
         this.m_progressBar.Visible = false;
         // Minimum 0 and Maximum 100 make the bar a percentage. update and updateWithMessage
         // assign Value directly, and WinForms throws ArgumentOutOfRangeException for any value
         // outside this range, such as 101 or -1.
         this.m_progressBar.Minimum = ControlPropertyConsts.PROGRESSBAR_MINIMUM_VALUE;
         this.m_progressBar.Maximum = ControlPropertyConsts.PROGRESSBAR_MAXIMUM_VALUE;

         // WarningPictureBox
         this.m_warningPictureBox = new DisposableIconPictureBox(this);
         this.m_warningPictureBox.BackColor = System.Drawing.SystemColors.Control;
         this.m_warningPictureBox.Location = 
            new System.Drawing.Point (resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BOX_LOCATION_X,
                                          ControlPropertyConsts.WARNING_PICTUREBOX_LOCATION_X),
                                      resources.queryInteger(
                                          LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BOX_LOCATION_Y,
                                          ControlPropertyConsts.WARNING_PICTUREBOX_LOCATION_Y));
         this.m_warningPictureBox.Size = 
            new System.Drawing.Size(resources.queryInteger(
                                       LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BOX_SIZE_X,
                                       ControlPropertyConsts.WARNING_PICTUREBOX_SIZE_X),
                                    resources.queryInteger(
                                       LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_BOX_SIZE_Y,
                                       ControlPropertyConsts.WARNING_PICTUREBOX_SIZE_Y));
         this.m_warningPictureBox.TabIndex = ControlPropertyConsts.WARNING_PICTUREBOX_TAB_INDEX;
         this.m_warningPictureBox.TabStop = false;
         this.m_warningPictureBox.Visible = false;
         // The critical icon is converted to a bitmap once here. CenterImage then keeps it centred
         // in the 32 by 32 box without scaling it.
         this.m_warningPictureBox.Image = (Bitmap) GUIResources.queryGUIResources().queryResourceLoader().queryIcon(LocalizedResourcesConsts_Fields.CRITICAL_LARGE_ICON).ToBitmap();
         this.m_warningPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

         // Warning
         this.m_warning = new Label();
         this.m_warning.Location = 
            new Point (resources.queryInteger(
                                   LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_WARNING_LOCATION_X,
                                   ControlPropertyConsts.WARNING_LOCATION_X),
                       resources.queryInteger(
                                   LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_WARNING_LOCATION_Y,
                                   ControlPropertyConsts.WARNING_LOCATION_Y));
         this.m_warning.Size = 
            new System.Drawing.Size(resources.queryInteger(
                                    LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_WARNING_SIZE_X,
                                    ControlPropertyConsts.WARNING_SIZE_X),
                                    resources.queryInteger(
                                    LocalizedResourcesConsts_Fields.DB_COMPWIZ_PROGR_PAGE_WARNING_SIZE_Y,
                                     ControlPropertyConsts.WARNING_SIZE_Y));
         this.m_warning.TabIndex = ControlPropertyConsts.WARNING_TAB_INDEX;
         this.m_warning.TabStop = false;
         // The warning text is read once, at construction, so it is the same for every comparison
         // run.
         this.m_warning.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_PROGRESS_BAR_PAGE_WARNING_MESSAGE);
         this.m_warning.Visible = false;

         // The controls are parented to the caller's container. show later reaches the form
         // through m_label.FindForm(), so the container must already sit inside a form when show
         // runs.
         control.Controls.Add(this.m_label);
         control.Controls.Add(this.m_progressBar);
         control.Controls.Add(this.m_warningPictureBox);
         control.Controls.Add(this.m_warning);
      }
      #endregion

      #region [Methods--public]

      /// <summary>
      /// Gets the header title of the progress bar page
      /// </summary>
      public virtual string HeaderTitle
      {
         get
         {
            return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_COMPARISON_PROGRESS_BAR_PAGE_HEADER_TITLE);
         }
      }

      /// <summary>
      /// Gets the header subtitle of the progress bar page
      /// </summary>
      public virtual string HeaderSubtitle
      {
         get
         {
            return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_COMPARISON_PROGRESS_BAR_PAGE_HEADER_SUBTITLE);
         }
      }

      /// <summary>
      /// Gets the ID of the next page
      /// </summary>
      public virtual int NextPage
      {
         get
         {
            return 9;
         }
      }

      /// <summary>
      /// Gets the ID of the previous page
      /// </summary>
      public virtual int PreviousPage
      {
         get
         {
            int id = 4;
            return id;
         }
      }
    
      /// <summary>
      /// Determine the page should auto forward.
      /// </summary>
      public virtual bool AutoForward
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// Show the progress bar page
      /// </summary>
      /// <param name="interactor">Wizard interactor who controls the wizard interaction</param>
      public virtual bool show(IWizardInteraction interactor)
      {
         bool commitStatus = true;

         // get the system menu var using the handle
         var menuVar = Win32Api.User32.GetSystemMenu(m_label.FindForm().Handle.ToInt32(), false);
  
         // disable the close command of the system menu, looked up by its command id
         Win32Api.User32.EnableMenuItem(menuVar, 61536, 1);

         //set cursor to a wait cursor
         m_label.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
         // The label and bar are made visible before the commit so that progress reported during
         // commitCompare can be seen. The wait cursor stays until that call returns.
         this.m_label.Visible = true;
         this.m_progressBar.Visible = true;

         // commitCompare receives this page as its IStatusCallback, and the comparison reports
         // progress back through update and updateWithMessage. The cast throws
         // InvalidCastException if the interactor does not implement
         // ICompareAndSyncDMAndDatabaseWizardInteraction.
         commitStatus = ((ICompareAndSyncDMAndDatabaseWizardInteraction) interactor).commitCompare(this);

         if (commitStatus)
         {
            // On success, focus moves to the form's accept button. The cast requires that
            // AcceptButton be a Control, such as a Button.
            m_label.FindForm().ActiveControl = (Control) m_label.FindForm().AcceptButton;
         }
         else
         {
            // On failure the bar and label keep their last values, and the warning icon and
            // message appear beneath them. With the default constants they sit at y 69 and y 66.
            this.m_warningPictureBox.Visible = true;
            this.m_warning.Visible = true;
         }

         //reset the cursor back to an arrow
         m_label.FindForm().Cursor = System.Windows.Forms.Cursors.Default;

         // The commit result becomes the result of show, so a failed comparison yields false even
         // though the page has been displayed.
         return commitStatus;
      }

      /// <summary>
      /// Hide the progress bar page
      /// </summary>
      /// <param name="interactor">Wizard interactor who controls the wizard interaction</param>
      public virtual void hide(IWizardInteraction interactor)
      {
         // Only the label and bar are hidden here. The warning icon and message keep whatever
         // visibility show gave them.
         this.m_label.Visible = false;
         this.m_progressBar.Visible = false;
      }

      /// <summary>
      /// Updates the database comparison progress bar
      /// </summary>
      /// <param name="percentDone">The percentage of comparison completion</param>
      public virtual void update(int percentDone)
      {
         // percentDone is written straight to Value with no clamping; for example, 50 fills half
         // the bar.
         m_progressBar.Value = percentDone;
      }

      /// <exclude/>
      public virtual void updateWithMessage(int percentDone, int featureID, int messageID, Object parameters)
      {
         String message = null;

         try
         {
            ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
            // The resource key is the sum of the two IDs. For example, featureID 1000 with
            // messageID 5 looks up integer key 1005.
            message = loader.queryString(featureID + messageID);
            String[] messageParameters;
            // A string array supplies all the format arguments. Any other object becomes a
            // one-element array built from its ToString(). A null parameters value throws
            // NullReferenceException at that call, and the catch below does not handle it.
            if (parameters is String[])
            {
               messageParameters = (String[])parameters;
            }
            else
            {
               messageParameters = new String[1];
               messageParameters[0] = parameters.ToString();
            }

            // Placeholders such as {0} and {1} in the resource string are filled from
            // messageParameters. A placeholder index beyond the array length throws
            // FormatException, which also escapes this method.
            message = String.Format(message, messageParameters);
         }
         catch(System.Resources.MissingManifestResourceException)
         {
            // Only a missing resource is caught. In that case the label is cleared, but the bar
            // still moves to percentDone.
            message = "";
         }

         m_label.Text = message;
         m_progressBar.Value = percentDone;
      }

      /// <summary>
      /// Determines if the progress bar page supports the back button.
      /// </summary>
      /// <returns>Always false.</returns>
      public virtual bool querySupportsBackButton()
      {
         // Back is not offered on this page, whether the comparison succeeded or failed.
         return false;
      }

      /// <summary>
      /// Determines if the progress bar page supports the cancel button.
      /// </summary>
      /// <returns>True if it supports cancel button; otherwises, false.</returns>
      public virtual bool querySupportsCancelButton()
      {
         return true;
      }

      /// <summary>
      /// Determines if the progress bar page supports resizing.
      /// </summary>
      /// <returns>True if it supports resizing; otherwises, false.</returns>
      public virtual bool querySupportsResizing()
      {
         return false;
      }

      /// <summary>
      /// Validate the data of the progress bar page.
      /// </summary>
      /// <param name="interactor">Wizard interactor who controls the wizard interaction</param>
      /// <returns>Ture if the data is valid; otherwise, false.</returns>
      public virtual bool validateData(IWizardInteraction interactor)
      {
         // The page has no input controls, so there is nothing to check and validation always
         // passes.
         return true;
      }

      #endregion

      #region [Methods--private]

      /// <summary>
      /// Picture box that destroys the icon of its handle when dispose is called.
      /// </summary>
      internal class DisposableIconPictureBox : System.Windows.Forms.PictureBox
      {
         /// <summary>
         /// Holds the page that created this box. It is set once in the constructor through
         /// InitBlock and is only read through Enclosing_Instance.
         /// </summary>
         private ProgressBar enclosingInstance;
         public ProgressBar Enclosing_Instance
         {
            get
            {
               return enclosingInstance;
            }
            
         }
         public DisposableIconPictureBox(ProgressBar enclosingInstance)
         {
            InitBlock(enclosingInstance);
         }
         private void InitBlock(ProgressBar enclosingInstance)
         {
            this.enclosingInstance = enclosingInstance;
         }

         /// <summary>
         /// This lowercase dispose is a separate virtual method, not an override of Dispose, so it
         /// runs only when called explicitly. It passes the box's own window Handle, converted with
         /// ToInt32, to DestroyIcon and then calls the inherited Dispose.
         /// </summary>
         public virtual void dispose()
         {
            Win32Api.User32.DestroyIcon(Handle.ToInt32());

            base.Dispose();
         }
      }
      #endregion

      #region [Constants--private]

      /// <summary>
      /// These layout values are passed beside each localized key in the constructor. Together they
      /// stack the label at y 0, the bar at y 18 and the warning row below: the 32-pixel icon at x
      /// 5, y 69 and the text from x 57, y 66.
      /// </summary>
      private struct ControlPropertyConsts
      {
         //m_label
         public static readonly int LABEL_SIZE_X = 407;
         public static readonly int LABEL_SIZE_Y = 13;
         public static readonly int LABEL_LOCATION_X = 1;
         public static readonly int LABEL_LOCATION_Y = 0;
         /// <summary>
         /// Tab indices 2, 4, 6 and 8 order the four controls, although every one of them has
         /// TabStop set to false.
         /// </summary>
         public static readonly int LABEL_TAB_INDEX = 2;

         //m_progressBar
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

      #endregion

      #region [Members--private]

      // controls
      private System.Windows.Forms.Label m_label;
      /// <summary>
      /// All four controls are created in the constructor and added to the caller's container. Only
      /// show and hide change their visibility afterwards.
      /// </summary>
      private System.Windows.Forms.ProgressBar m_progressBar;
      PictureBox m_warningPictureBox;
      Label m_warning;

      #endregion
   }
}
