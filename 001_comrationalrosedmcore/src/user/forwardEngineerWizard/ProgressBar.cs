using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.forwardEngineerWizard
{
    /// <summary>
    /// Wizard page that runs forward engineering and shows its progress
    /// </summary>
    public class ProgressBar : IWizardPage, IStatusCallback
    {
        /// <summary>
        /// System menu command id of the close item
        /// </summary>
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// Menu item flag that grays the item
        /// </summary>
        private const int MF_GRAYED = 0x1;

        /// <summary>
        /// Label that appears above the progress bar
        /// </summary>
        private Label m_label = new Label();

        /// <summary>
        /// Indicates percentage done of running forward engineering
        /// </summary>
        private System.Windows.Forms.ProgressBar m_progressBar = new System.Windows.Forms.ProgressBar();

        /// <summary>
        /// Warning picture box
        /// </summary>
        private PictureBox m_warningPictureBox;
        
        /// <summary>
        /// Warning message that indicates the user selected the vanilla output file option
        /// </summary>
		private Label m_warning = new System.Windows.Forms.Label();
        
        /// <summary>
		/// Constances for control size and location
		/// </summary> 
        private struct ControlPropertyConsts
        {
            /// <summary>
            /// The label and bar are both 407 wide. The bar starts at y 18, which is 5 below the
            /// label's bottom edge (0 + 13).
            /// </summary>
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
        
            public static readonly int WARNING_PICTUREBOX_SIZE_X = 32;
            public static readonly int WARNING_PICTUREBOX_SIZE_Y = 32;
            public static readonly int WARNING_PICTUREBOX_LOCATION_X = 5;
            /// <summary>
            /// The icon top is 66 + 3 = 69, which sits 3 below the warning text top of 66.
            /// </summary>
            public static readonly int WARNING_PICTUREBOX_LOCATION_Y = 66 + 3;

            public static readonly int WARNING_PICTUREBOX_TAB_INDEX = 6;

            public static readonly int WARNING_SIZE_X = 325;
            public static readonly int WARNING_SIZE_Y = 100;
            /// <summary>
            /// The warning text starts at x = 57, which leaves 20 clear past the icon's right edge
            /// (5 + 32 = 37).
            /// </summary>
            public static readonly int WARNING_LOCATION_X = 20 + 32 + 5;
            public static readonly int WARNING_LOCATION_Y = 66 ;

            public static readonly int WARNING_TAB_INDEX = 8;
		}

        /// <summary>
        /// Title shown in the header of this page
        /// </summary>
        public virtual string HeaderTitle
        {
            get
            {
                return GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.FE_PROGRESS_BAR_PAGE_HEADER_TITLE );
            }
        }

        /// <summary>
        /// Subtitle shown in the header of this page
        /// </summary>
        public virtual string HeaderSubtitle
        {
            get
            {
                return GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.FE_PROGRESS_BAR_PAGE_HEADER_SUBTITLE );
            }
        }

        /// <summary>
        /// The page that follows this one
        /// </summary>
        public virtual int NextPage
        {
            get
            {
                // This value is handed to the sheet as is. No page is registered under it, since
                // the keys are 1 to 3.
                return -2;
            }
        }

        /// <summary>
        /// The page that precedes this one
        /// </summary>
        public virtual int PreviousPage
        {
            get
            {
                // This points back to the database and file page, although querySupportsBackButton
                // turns Back off for this page.
                return FEWizardSheet.SELECT_DATABASE_AND_FILE_PAGE;
            }
        }

        /// <summary>
        /// Indicates that the wizard moves forward on its own from this page
        /// </summary>
        public virtual bool AutoForward
        {
            get
            {
                return true;
            }
        }

		public ProgressBar( Control control )
		{
            // The picture box is created here rather than at its declaration, so that it can be
            // given this instance.
            m_warningPictureBox = new DisposableIconPictureBox(this);

            ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();

			// Each location and size is looked up by resource key, with the ControlPropertyConsts
			// value passed alongside the key.
			m_label.Location = new Point( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_LABEL_LOC_X, ControlPropertyConsts.LABEL_LOCATION_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_LABEL_LOC_Y, ControlPropertyConsts.LABEL_LOCATION_Y ) );
			m_label.Size = new Size( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_LABEL_SIZE_X, ControlPropertyConsts.LABEL_SIZE_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_LABEL_SIZE_Y, ControlPropertyConsts.LABEL_SIZE_Y ) );
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.TabStop = false;
			m_label.Text = "";
            // All four controls start hidden. show reveals the label and bar, and reveals the
            // warning controls only when commit fails.
            m_label.Visible = false;

			m_progressBar.Location = new Point( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBAR_LOC_X, ControlPropertyConsts.PROGRESSBAR_LOCATION_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBAR_LOC_Y, ControlPropertyConsts.PROGRESSBAR_LOCATION_Y ) );
            m_progressBar.Size = new Size( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBAR_SIZE_X, ControlPropertyConsts.PROGRESSBAR_SIZE_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBAR_SIZE_Y, ControlPropertyConsts.PROGRESSBAR_SIZE_Y ) );
			m_progressBar.TabIndex = ControlPropertyConsts.PROGRESSBAR_TAB_INDEX;
			m_progressBar.TabStop = false;
			m_progressBar.Visible = false;

			m_warningPictureBox.BackColor = SystemColors.Control;
            m_warningPictureBox.Location = new Point( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBOX_LOC_X, ControlPropertyConsts.WARNING_PICTUREBOX_LOCATION_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBOX_LOC_Y, ControlPropertyConsts.WARNING_PICTUREBOX_LOCATION_Y ) );
            m_warningPictureBox.Size = new Size( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBOX_SIZE_X, ControlPropertyConsts.WARNING_PICTUREBOX_SIZE_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_PBOX_SIZE_Y, ControlPropertyConsts.WARNING_PICTUREBOX_SIZE_Y ) );
			m_warningPictureBox.TabIndex = ControlPropertyConsts.WARNING_PICTUREBOX_TAB_INDEX;
			m_warningPictureBox.TabStop = false;
			m_warningPictureBox.Visible = false;
			m_warningPictureBox.Image = GUIResources.queryGUIResources().queryResourceLoader().queryIcon( LocalizedResourcesConsts_Fields.CRITICAL_LARGE_ICON ).ToBitmap();
			m_warningPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            m_warning.Location = new Point( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_WARN_LOC_X, ControlPropertyConsts.WARNING_LOCATION_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_WARN_LOC_Y, ControlPropertyConsts.WARNING_LOCATION_Y ) );
            m_warning.Size = new Size( loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_WARN_SIZE_X, ControlPropertyConsts.WARNING_SIZE_X ), loader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_PROGR_BAR_WARN_SIZE_Y, ControlPropertyConsts.WARNING_SIZE_Y ) );
			m_warning.TabIndex = ControlPropertyConsts.WARNING_TAB_INDEX;
			m_warning.TabStop = false;
			m_warning.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FE_PROGRESS_BAR_PAGE_WARNING_MESSAGE);
			m_warning.Visible = false;
            
            // These controls join a panel that other pages also use, so their Visible flags are
            // what keep this page apart.
            control.Controls.Add( m_label );
			control.Controls.Add( m_progressBar );
			control.Controls.Add( m_warningPictureBox );
			control.Controls.Add( m_warning );
		}

	    /// <summary>
	    /// Runs Forward Engineering
	    /// </summary>
	    /// <param name="interactor">The interactor used by this page </param>
	    /// <returns>
	    /// true if the page successfully shows, false otherwise.
	    /// </returns>
	    public virtual bool show(IWizardInteraction interactor)
	    {
	        bool rtn = false;

            //Disable the close button
            int windowHandle = m_label.FindForm().Handle.ToInt32();
            // The system menu Close item is grayed before commit runs. Cancel and Back are refused
            // by this page as well.
            Win32Api.User32.EnableMenuItem(Win32Api.User32.GetSystemMenu( windowHandle, false ), SC_CLOSE, MF_GRAYED);

            //Set cursor to wait cursor and show controls
            m_label.FindForm().Cursor = Cursors.WaitCursor;
            m_label.Visible = true;
            m_progressBar.Visible = true;

            //Commit the interactor
            rtn = ((IForwardEngWizardInteraction)interactor).commit( this );

            //If the interaction succeeds, cause the done button of the wizard sheet to be clicked. Otherwise, show warning control.
            if ( rtn )
                m_label.FindForm().ActiveControl = (Control)m_label.FindForm().AcceptButton;
            else
            {
                // The warning is shown only when commit returns false.
                m_warningPictureBox.Visible = true;
                m_warning.Visible = true;
            }

            //Revert back the cursor
            m_label.FindForm().Cursor = Cursors.Default;

            return rtn;
	    }

        /// <summary>
        /// Hides the controls on this page
        /// </summary>
        /// <param name="interactor">The interactor used by this page</param>
	    public virtual void hide(IWizardInteraction interactor)
	    {
            // Only the label and bar are hidden here. The warning controls keep whatever
            // visibility show left them with.
            m_label.Visible = false;
            m_progressBar.Visible = false;
	    }

        /// <summary>
        /// Implements the IStatusCallback update interface method. Used for updating progress of the forward engineering process.
        /// </summary>
        /// <param name="percentDone">The percentage of forward engineering complete</param>
	    public virtual void update( int percentDone )
	    {
            // WinForms throws ArgumentOutOfRangeException outside Minimum to Maximum, which
            // default to 0 to 100, so percentDone must stay in that range.
            m_progressBar.Value = percentDone;
	    }

	    /// <summary>
	    /// Updates label control with new text for status message and update progress bar
	    /// </summary>
	    /// <param name="percentDone">Percentage of task done for the current stage of forward engineering</param>
	    /// <param name="featureID">Feature ID of the text</param>
	    /// <param name="messageID">Messaged ID of the text</param>
        /// <param name="parameters">Array that contains the parameters for the status message</param>
	    public virtual void updateWithMessage( int percentDone, int featureID, int messageID, Object parameters )
	    {
            String message = new StringBuilder().ToString();
            try
            {
                ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
                // The resource key is the sum of the two ids. For example, featureID 1000 and
                // messageID 5 look up key 1005.
                message = loader.queryString( featureID + messageID );
                // parameters must be a String array or null, and its elements fill {0}, {1} and so
                // on. A wrong type, or more placeholders than elements, throws past the catch
                // below.
                message = String.Format( message, (String[])parameters );                
            }
            catch(System.Resources.MissingManifestResourceException)
			{
                // When the resource is missing, the label is blanked rather than keeping the
                // previous message. The bar still advances.
                message = "";
            }

            m_label.Text = message;
            // The same 0 to 100 range applies here as in update.
            m_progressBar.Value = percentDone;
	    }

		/// <summary>
		/// Overide method indicating where to enable or disable the back button
		/// </summary>
	    public virtual bool querySupportsBackButton()
	    {
	        // Back, cancel and resizing are all refused while this page is shown.
	        return false;
	    }

	    public virtual bool querySupportsCancelButton()
	    {
	        return false;
	    }

        public virtual bool querySupportsResizing() 
        { 
            return false; 
        }

	    /// <summary>
	    /// Method declared in IWizardPage. Do nothing.
	    /// </summary>
	    /// <param name="interactor">The interactor used by this page </param>
	    /// <returns>
	    /// Always return true 
	    /// </returns>
	    public virtual bool validateData( IWizardInteraction interactor )
	    {
	        // There is no user input on this page to check, so moving on is never blocked here.
	        return true;
	    }

        /// <summary>
        /// Internal class for bug fix
        /// </summary>
        internal class DisposableIconPictureBox : System.Windows.Forms.PictureBox
        {
            public DisposableIconPictureBox(ProgressBar enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(ProgressBar enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            // Calls the Win32 API DestroyIcon before disposing
            public virtual void dispose()
            {
                // The control's window handle is passed to DestroyIcon before the normal Dispose.
                // Reading Handle creates the handle if it does not exist yet. This lowercase
                // method is separate from Dispose, so disposing through IDisposable skips it.
                Win32Api.User32.DestroyIcon( this.Handle.ToInt32() );

                Dispose();
            }

            /// <summary>
            /// The enclosing page is stored only so that it can be read back through
            /// Enclosing_Instance.
            /// </summary>
            private ProgressBar enclosingInstance;
            public ProgressBar Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }

        }

    }
}
