using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using Win32Api = com.rational.rose.dm.core.user.Win32Api;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
	/// <summary>
	/// The page displayed during the compare process
	/// </summary>
	public class ProgressBar : IWizardPage, IStatusCallback
	{
		#region Member Class: DisposableIconPictureBox
		/// <summary>
		/// Picture box whose dispose() also destroys a Win32 icon handle before the normal Dispose.
		/// </summary>
		internal class DisposableIconPictureBox : PictureBox
		{
			public ProgressBar Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ProgressBar enclosingInstance;
			
			/// <summary>
			/// Constructor for disposable icon picture box
			/// </summary>
			public DisposableIconPictureBox(ProgressBar enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}

            private void InitBlock(ProgressBar enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

			/// <summary>
			/// Disposes the icon held by the picture box
			///</summary>
			public virtual void dispose()
			{
				// Passes the control's own window handle, truncated to 32 bits by ToInt32, to
				// DestroyIcon.
				Win32Api.User32.DestroyIcon(base.Handle.ToInt32());
				base.Dispose();
			}
		}
		#endregion

        #region private member variables
        
        /// <summary>
        /// All four controls start hidden and are added to the shared interior panel, so show() and
        /// hide() alone decide when they appear.
        /// </summary>
        private Label m_label;
        private System.Windows.Forms.ProgressBar m_progressBar;

		// DIF issues with invalid SCC connection
		private PictureBox m_warningPictureBox;
		private Label m_warning;

		/// <summary>
		/// Pixel layout within the interior panel: the label sits at y 0, the bar at y 18, and the
		/// warning icon and text start near y 66 beside each other.
		/// </summary>
		private struct ControlPropertyConsts
		{
			// Text Label control below middle progress bar
			public const int LABEL_SIZE_X = 407;
			public const int LABEL_SIZE_Y = 13;
			public const int LABEL_LOCATION_X = 1;
			public const int LABEL_LOCATION_Y = 0;
			public const int LABEL_TAB_INDEX = 2;
			// Middle progress bar
			public const int PROGRESSBAR_SIZE_X = 407;
			public const int PROGRESSBAR_SIZE_Y = 16;
			public const int PROGRESSBAR_LOCATION_X = 1;
			public const int PROGRESSBAR_LOCATION_Y = 18;
			public const int PROGRESSBAR_TAB_INDEX = 4;
			public const int PROGRESSBAR_MINIMUM_VALUE = 0;
			/// <summary>
			/// update() and updateWithMessage() assign percentDone straight to Value, so callers
			/// must stay within 0 to 100 or the assignment throws.
			/// </summary>
			public const int PROGRESSBAR_MAXIMUM_VALUE = 100;
			// Warning graphic icon
			public const int WARNING_PICTUREBOX_SIZE_X = 32;
			public const int WARNING_PICTUREBOX_SIZE_Y = 32;
			public const int WARNING_PICTUREBOX_LOCATION_X = 5;
			public const int WARNING_PICTUREBOX_LOCATION_Y = 69;
			public const int WARNING_PICTUREBOX_TAB_INDEX = 6;
			//  Warning/Explanation text for invalid SCC connections
			public const int WARNING_SIZE_X = 325;
			public const int WARNING_SIZE_Y = 100;
			public const int WARNING_LOCATION_X = 57;
			public const int WARNING_LOCATION_Y = 66;
			public const int WARNING_TAB_INDEX = 8;
		}
		#endregion

        #region public properties
        
        public virtual string HeaderTitle
        {
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_COMPARISON_PROGRESS_BAR_PAGE_HEADER_TITLE);
			}			
        }

        public virtual string HeaderSubtitle
        {
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_COMPARISON_PROGRESS_BAR_PAGE_HEADER_SUBTITLE);
			}
        }

        /// <summary>
        /// After the comparison the wizard moves on to the differences summary.
        /// </summary>
        public virtual int NextPage
        {
			get
			{
				return ModelCompareWizardSheet.SYNC_OPTIONS_PAGE;
			}
        }

        public virtual int PreviousPage
        {
			get
			{
				return 0;
			}
        }

		/// <summary>
		/// True lets the sheet advance past this page by itself once the comparison ends.
		/// </summary>
		public virtual bool AutoForward
		{
			get
			{
				return true;
			}
		}
        #endregion

        #region public functions
		/// <summary>
		/// Builds the page's controls once and parents them to the given panel; control must be
		/// non-null.
		/// </summary>
		public ProgressBar(Control control)
		{
			m_label = new Label();
			m_progressBar = new System.Windows.Forms.ProgressBar();
			m_warningPictureBox = new DisposableIconPictureBox(this);
			m_warning = new Label();
		
			//Text Label
			m_label.Location = new Point(ControlPropertyConsts.LABEL_LOCATION_X, ControlPropertyConsts.LABEL_LOCATION_Y);
			m_label.Size = new Size(ControlPropertyConsts.LABEL_SIZE_X, ControlPropertyConsts.LABEL_SIZE_Y);
            m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.TabStop = false;
			m_label.Text = "";
			m_label.Visible = false;

			//Progress Bar
			m_progressBar.Location = new Point(ControlPropertyConsts.PROGRESSBAR_LOCATION_X, ControlPropertyConsts.PROGRESSBAR_LOCATION_Y);
			m_progressBar.Size = new Size(ControlPropertyConsts.PROGRESSBAR_SIZE_X, ControlPropertyConsts.PROGRESSBAR_SIZE_Y);
            m_progressBar.TabIndex = ControlPropertyConsts.PROGRESSBAR_TAB_INDEX;
			m_progressBar.TabStop = false;			
			m_progressBar.Visible = false;
			m_progressBar.Minimum = ControlPropertyConsts.PROGRESSBAR_MINIMUM_VALUE;
			m_progressBar.Maximum = ControlPropertyConsts.PROGRESSBAR_MAXIMUM_VALUE;

			//Warning Graphic
			m_warningPictureBox.BackColor = System.Drawing.SystemColors.Control;
			m_warningPictureBox.Location = new Point(ControlPropertyConsts.WARNING_PICTUREBOX_LOCATION_X, ControlPropertyConsts.WARNING_PICTUREBOX_LOCATION_Y);
			m_warningPictureBox.Size = new Size(ControlPropertyConsts.WARNING_PICTUREBOX_SIZE_X, ControlPropertyConsts.WARNING_PICTUREBOX_SIZE_Y);
            m_warningPictureBox.TabIndex = ControlPropertyConsts.WARNING_PICTUREBOX_TAB_INDEX;
			m_warningPictureBox.TabStop = false;
			m_warningPictureBox.Visible = false; 
			Icon warningIcon = GUIResources.queryGUIResources().queryResourceLoader().queryIcon(LocalizedResourcesConsts_Fields.CRITICAL_LARGE_ICON);
			// The picture box keeps a bitmap copy of the icon.
			m_warningPictureBox.Image = warningIcon.ToBitmap();
			m_warningPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

			//Warning/Explanation Text
			m_warning.Location = new System.Drawing.Point(ControlPropertyConsts.WARNING_LOCATION_X, ControlPropertyConsts.WARNING_LOCATION_Y);
			m_warning.Size = new System.Drawing.Size(ControlPropertyConsts.WARNING_SIZE_X, ControlPropertyConsts.WARNING_SIZE_Y);
            m_warning.TabIndex = ControlPropertyConsts.WARNING_TAB_INDEX;
			m_warning.TabStop = false;											
			m_warning.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMPARE_DIFF_PROGRESS_BAR_PAGE_WARNING_MESSAGE);
			m_warning.Visible = false;
		
			// Add controls here
			control.Controls.Add(m_label);		
			control.Controls.Add(m_progressBar);

			control.Controls.Add(m_warningPictureBox);
			control.Controls.Add(m_warning);
		}
		
		/// <summary>
		/// Function to show the page
		/// </summary>
		/// <param name="interactor">the object that communicates with the backend object</param>
		/// <returns> false means do not show the page</returns>
		public virtual bool show(IWizardInteraction interactor)
		{		
			// Runs the whole comparison synchronously inside show(): close is greyed and the wait
			// cursor set before, and the cursor restored after, the interactor call.
			bool retVal = true;

			// Disable system menu close while synching
			Win32Api.User32.EnableMenuItem(
				Win32Api.User32.GetSystemMenu(this.m_label.FindForm().Handle.ToInt32(), false), 
				Win32Api.User32.SC_CLOSE, 
				Win32Api.User32.MF_GRAYED);

			// Display hourglass while synching
			this.m_label.FindForm().Cursor = Cursors.WaitCursor;
			
			// Make visible here!  if made visible in hide() too early...then blank white label showing...(anomoly)
			m_label.Visible = true;   
			// Made visible here rather than earlier because an earlier show left a blank white
			// label.
			m_progressBar.Visible = true;

			// Synchro Page removed now this is also done
			retVal = ((ICompareDMAndOMWizardInteraction)interactor).commitCompareAndDiff(this);

			//Set the buttons
			if (retVal)
				this.m_label.FindForm().ActiveControl = (Control)m_label.FindForm().AcceptButton;  // default accept...
			else
			{
				// System fault occurred ie: invalid SCC connection...
				// Bring these two alive now
				m_warningPictureBox.Visible = true;
				// On failure the warning icon and text appear and false is returned; hide() never
				// hides them again.
				m_warning.Visible = true;
			}

			// Restore the default cursor
			m_label.FindForm().Cursor = Cursors.Default;

			// The interactor is cast to ICompareDMAndOMWizardInteraction without a check, so any
			// other interaction type throws InvalidCastException before this point.
			return retVal;
		}
		
		/// <summary>
		/// The hide function is called when the next or previous button is clicked; it hides the label
		/// and the progress bar.
		/// </summary>
		/// <param name="interactor">The object that communicates with the backend</param>
		public virtual void hide(IWizardInteraction interactor)
		{			
			// Only the label and bar are hidden; the warning controls keep their visibility.
			m_label.Visible = false;   
			m_progressBar.Visible = false;			
		}

		/// Update the progress bar control value
		public virtual void update(int percentDone)
		{
			m_progressBar.Value = percentDone;
		}

		/// Update the progress and also the status control
		public virtual void updateWithMessage(int percentDone, int featureID, int messageID, Object parameters)
		{
			// The resource key is featureID plus messageID as an int sum, so e.g. 1000 and 5 look
			// up key 1005.
			System.Text.StringBuilder status = new System.Text.StringBuilder();
			try
			{
				ResourceLoader m_loader = GUIResources.queryGUIResources().queryResourceLoader();
				status.Append(m_loader.queryString(featureID + messageID));
				// parameters must be an object array holding only strings, since it is cast to
				// String[] for String.Format; any other shape throws an exception that is not
				// caught here.
				Object[] msgparams = (Object[])parameters;
				status = new System.Text.StringBuilder(String.Format(status.ToString(),(String[])msgparams));
			}
			catch (MissingManifestResourceException)
			{
				// A missing resource leaves the status label blank instead of failing the update.
				status = new System.Text.StringBuilder("");
			}

			//Progress Text
			m_label.Text = status.ToString();
		
			//Progress Bar
			m_progressBar.Value = percentDone;			
		}
		
		/// <summary>
		/// The Back button is disabled during this page
		/// </summary>
		/// <returns> false, disabled back button</returns>
		public virtual bool querySupportsBackButton()
		{
			// No Back because the comparison has already run when this page is shown.
			return false;
		}

		/// <summary>
		/// Cancel button is enabled
		/// </summary>
		/// <returns>true, it enables the cancel button</returns>
		public virtual bool querySupportsCancelButton()
		{
			return true;
		}

		/// <summary>
		/// No resizing is supported for this page
		/// </summary>
		/// <returns>false, resize will not operate</returns>
		public virtual bool querySupportsResizing()
		{
			return false;
		}		

		/// <summary>
		/// Always return true as there is no data shown on this page, no need to validate
		/// </summary>
		/// <param name="interactor">The object that communicates with the backed</param>
		/// <returns>true, validation is passed</returns>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
		
		#endregion
	}
}
