using System;
using System.Drawing;
using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;


namespace com.rational.rose.dm.core.user.foundation
{
	
	public partial class WizardSheet:System.Windows.Forms.Form
	{
		/// <summary> The page ID of the welcome page.
		/// </summary>
		public const int WELCOME_PAGE = -1;
		/// <summary> The page ID of the completion page.
		/// </summary>
		public const int COMPLETION_PAGE = -2;
		protected internal virtual IWizardPage WelcomePage
		{
			set
			{
				m_welcomePage = value;
			}
			
		}
		protected internal virtual IWizardPage CompletionPage
		{
			set
			{
				m_completionPage = value;
			}
			
		}
		protected internal virtual System.Drawing.Image WizardIcon
		{
			set
			{
				m_iconPictureBox.Image = value;
				m_iconInWaterMarkPictureBox.Image = value;
			}
			
		}
		protected internal virtual System.Windows.Forms.Control InteriorPanel
		{
			get
			{
				return m_interiorPanel;
			}
			
		}
		protected internal virtual System.Windows.Forms.Control WelcomeCompletionPanel
		{
			get
			{
				return m_welcomeCompletionPanel;
			}
			
		}
		private string TitlebarText
		{
			set
			{
			}
			
		}
		private string HeaderTitleText
		{
			set
			{
				m_headerTitle.Text = value;
			}
			
		}
		private string HeaderSubtitleText
		{
			set
			{
				m_headerSubtitle.Text = value;
			}
			
		}
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				System.Windows.Forms.CreateParams createParams = base.CreateParams;
				// A zero handle means no parent, so the default placement is kept.
				if (m_parentWindowHandle != 0)
				{
					Win32Api.RECT rect;
					rect = new Win32Api.RECT();
					Win32Api.User32.GetWindowRect(m_parentWindowHandle, ref rect);
					// Centers on the parent's size only, not its screen position: a parent at
					// 100..900 wide gives (800)/2 - 497/2 = 152, measured from the screen's left
					// edge.
					createParams.X = (rect.right - rect.left) / 2 - ControlPropertyConsts_Fields.THIS_CLIENT_SIZE_X / 2;
					createParams.Y = (rect.bottom - rect.top) / 2 - ControlPropertyConsts_Fields.THIS_CLIENT_SIZE_Y / 2;
				}
				return createParams;
			}
			
		}
		private System.Windows.Forms.Label m_whiteFlood;
		private System.Windows.Forms.Label m_headerTitle;
        private System.Windows.Forms.Button m_backButton;
		private System.Windows.Forms.Button m_nextButton;
		private System.Windows.Forms.Button m_cancelButton;
		private System.Windows.Forms.Button m_finishButton;
		/// <summary> The subheader text for the wizard.
		/// </summary>
		private System.Windows.Forms.Label m_headerSubtitle;
		private System.Windows.Forms.PictureBox m_iconPictureBox;
		private System.Windows.Forms.Label m_upperDivider;
		private System.Windows.Forms.PictureBox m_waterMarkPictureBox;
		/// <summary> The icon image in the water mark.
		/// </summary>
		private System.Windows.Forms.PictureBox m_iconInWaterMarkPictureBox;
		/// <summary> Contains the welcome and completion pages.
		/// </summary>
		private System.Windows.Forms.Panel m_welcomeCompletionPanel;
		/// <summary> Contains the wizard's traditional subpages.
		/// </summary>
		private System.Windows.Forms.Panel m_interiorPanel;
		/// <summary> This wizard's welcome page.
		/// </summary>
		private IWizardPage m_welcomePage;
		/// <summary> This wizard's completion page.
		/// </summary>
		private IWizardPage m_completionPage;
		protected internal IWizardInteraction m_interactor;
		/// <summary> The currently active page.
		/// </summary>
		private int m_currentPage;
		/// <summary> A Hashtable to relate page IDs (Integers) with their associated WizardPages.
		/// </summary>
		protected internal System.Collections.Hashtable m_pages;
		/// <summary> The hWnd of the resizable wizard's parent window.
		/// </summary>
		private int m_parentWindowHandle;
		/// <summary> The wizard's main status bar.
		/// </summary>
		private System.Windows.Forms.StatusBar m_statusBar;
		/// <summary> Determines if the wizard has been dismissed (thereby preventing the 
		/// double-dismissal problem).
		/// </summary>
		private bool m_dismissed;
		/// <summary> A field to indicate how many times getMinTrackSize has been called
		/// by the system.</summary>
		private int m_getMinTrackSizeExecutionCount;
		/// <summary> The minimum size that the wizard may be resized to.</summary>
		private System.Drawing.Point m_minSize;
		/// <summary>
		/// Dispose is reached twice: dismissSheet sets m_dismissed, then calls Dispose again, which
		/// this time goes to the base class. When called from the finalizer, only the base class
		/// is disposed.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (!disposing)
				base.Dispose(false);
			else if (!m_dismissed)
				dismissSheet();
			else
				base.Dispose(true);
		}
		public virtual void  display()
		{
			this.ShowInTaskbar = false;
			// ShowDialog blocks until the form closes; Close afterwards makes sure it is torn down
			// even if a page left it hidden.
			this.ShowDialog();
			this.Close();
		}
		~WizardSheet()
		{
			m_interactor = null;
		}
		protected internal virtual void  addPage(IWizardPage page)
		{
		}
		
		protected internal virtual void  initialize()
		{
			showWelcomePage();
		}
		private void  onClickNext(System.Object source, System.EventArgs event_Renamed)
		{
			// Track if we're allowed to proceed to the next page.
			bool colorTasked = true;
			// Welcome page has no entry in m_pages, so its successor comes from
			// m_welcomePage.NextPage rather than a lookup by m_currentPage.
			if (WELCOME_PAGE == m_currentPage)
			{
				hideWelcomePage();
				IWizardPage nextPage = (IWizardPage) m_pages[m_welcomePage.NextPage];
				HeaderTitleText = nextPage.HeaderTitle;
				HeaderSubtitleText = nextPage.HeaderSubtitle;
				// A false result from show blocks progress and is handled after the branches
				// below.
				colorTasked = nextPage.show(m_interactor);
				m_backButton.Enabled = nextPage.querySupportsBackButton();
				m_currentPage = m_welcomePage.NextPage;
			}
			else
			{
				IWizardPage currentPage = (IWizardPage) m_pages[m_currentPage];

				// Moving to completion also requires validateData for the current page.
				if (COMPLETION_PAGE == currentPage.NextPage)
				{
					if (!currentPage.validateData(m_interactor))
						return;
					currentPage.hide(m_interactor);
					showCompletionPage();
					m_currentPage = COMPLETION_PAGE;
					// The case where the user brought up a minimized wizard,
					// proceeded through the wizard, and finally got the completion
					// page.  Because the next button retained the focus, we needed
					// to reshow it to give it focus and be able to capture the
					// <Enter> key.
					WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				else
				{
					// To see if we're allowed to proceed to the next page.
					if (currentPage.validateData(m_interactor))
					{
						currentPage.hide(m_interactor);
						// Load the next WizardPage.
						IWizardPage nextPage = (IWizardPage) m_pages[currentPage.NextPage];
						HeaderTitleText = nextPage.HeaderTitle;
						HeaderSubtitleText = nextPage.HeaderSubtitle;
						// Buttons are disabled while the next page's show runs, so a second click
						// cannot start another move during long page work.
						enableButtons(false);
						colorTasked = nextPage.show(m_interactor);
						enableButtons(true);
						m_backButton.Enabled = nextPage.querySupportsBackButton();
						m_cancelButton.Enabled = nextPage.querySupportsCancelButton();
						enableWizardResizing(nextPage.querySupportsResizing());
						m_currentPage = currentPage.NextPage;
					}
				}
			}
			// On failure every button except Cancel stays disabled, so the user can only leave the
			// wizard.
			if (!colorTasked)
			{
				// If we can't proceed to the next page, set the focus back to the cancel button,
				// and preserve the world as we know it (by killing the finish button).
				enableButtons(false);
				m_cancelButton.Enabled = true;
				ActiveControl = m_cancelButton;
				AcceptButton = m_cancelButton;
			}
			else
			{
				// If the next page is autoforwarding right now, execute it all over again.
				if (COMPLETION_PAGE != m_currentPage)
				{
					// Auto-forward pages recurse into onClickNext; a chain of such pages nests one
					// call per page and ends only at a page without AutoForward, at completion, or
					// on a failed show.
					if (((IWizardPage) m_pages[m_currentPage]).AutoForward)
					{
						WindowState = System.Windows.Forms.FormWindowState.Normal;
						onClickNext(source, event_Renamed);
					}
				}
			}
		}
        private void onClickBack(System.Object source, System.EventArgs event_Renamed)
        {
            if (COMPLETION_PAGE == m_currentPage)
            {
                hideCompletionPage();
                // Completion page's predecessor is fixed by m_completionPage.PreviousPage, not by
                // the page that led here.
                IWizardPage previousPage = (IWizardPage)m_pages[m_completionPage.PreviousPage];
                HeaderTitleText = previousPage.HeaderTitle;
                HeaderSubtitleText = previousPage.HeaderSubtitle;
                // The result of show is ignored when going back, unlike onClickNext.
                previousPage.show(m_interactor);
                m_currentPage = m_completionPage.PreviousPage;
            }
            else
            {
                IWizardPage currentPage = (IWizardPage)m_pages[m_currentPage];
                currentPage.hide(m_interactor);
                if (WELCOME_PAGE == currentPage.PreviousPage)
                {
                    showWelcomePage();
                    m_currentPage = WELCOME_PAGE;
                }
                else
                {
                    IWizardPage previousPage = (IWizardPage)m_pages[currentPage.PreviousPage];
                    HeaderTitleText = previousPage.HeaderTitle;
                    HeaderSubtitleText = previousPage.HeaderSubtitle;
                    previousPage.show(m_interactor);
                    m_backButton.Enabled = previousPage.querySupportsBackButton();
                    m_cancelButton.Enabled = previousPage.querySupportsCancelButton();
                    enableWizardResizing(previousPage.querySupportsResizing());
                    m_currentPage = currentPage.PreviousPage;
                }
            }
            // If the next page is autoforwarding right now, execute it all over again.
            if (m_currentPage != WELCOME_PAGE)
            {
				if (((IWizardPage) m_pages[m_currentPage]).AutoForward)
					onClickNext(source, event_Renamed);
            }
        }
        private void onClickFinish(System.Object source, System.EventArgs event_Renamed)
        {
			dismissSheet();
        }
        private void onClickHelp(System.Object source, System.EventArgs event_Renamed)
        {
        }
        private void onClickCancel(System.Object source, System.EventArgs event_Renamed)
        {
            dismissSheet();
        }

		/// <summary>
		/// Fixed mode restores the standard client size and hides the status bar; resizable mode
		/// leaves the current size.
		/// </summary>
		private void  enableWizardResizing(bool resizable)
		{
			if (resizable)
			{
				FormBorderStyle = (System.Windows.Forms.FormBorderStyle) SupportClass.MapFormBorder(4);
				m_statusBar.Visible = true;
				MaximizeBox = true;
			}
			else
			{
				FormBorderStyle = (System.Windows.Forms.FormBorderStyle) SupportClass.MapFormBorder(3);
				ClientSize = new System.Drawing.Size(new System.Drawing.Point(ControlPropertyConsts_Fields.THIS_CLIENT_SIZE_X, ControlPropertyConsts_Fields.THIS_CLIENT_SIZE_Y));
				m_statusBar.Visible = false;
				MaximizeBox = false;
			}
		}

		private void  showWelcomePage()
		{
            // Set first so m_currentPage is already the welcome ID while the page's show runs.
            m_currentPage = WELCOME_PAGE;
			hideHeader();
			m_waterMarkPictureBox.Visible = true;
			m_iconInWaterMarkPictureBox.Visible = true;
			m_welcomeCompletionPanel.Visible = true;
			m_interiorPanel.Visible = false;
			m_welcomePage.show(m_interactor);
			m_backButton.Enabled = false;
			// Gives Next the focus so Enter advances from the welcome page.
			ActiveControl = m_nextButton;
		}
		
		private void  hideWelcomePage()
		{
			showHeader();
			m_waterMarkPictureBox.Visible = false;
			m_iconInWaterMarkPictureBox.Visible = false;
			m_welcomeCompletionPanel.Visible = false;
			m_interiorPanel.Visible = true;
			m_backButton.Enabled = true;
			m_welcomePage.hide(m_interactor);
		}
		
		private void  showCompletionPage()
		{
            m_currentPage = COMPLETION_PAGE;
			hideHeader();
			m_interiorPanel.Visible = false;
			// Next and Finish share one location, so Next is hidden while Finish is visible and
			// the reverse in hideCompletionPage.
			m_nextButton.Visible = false;
			m_waterMarkPictureBox.Visible = true;
			m_iconInWaterMarkPictureBox.Visible = true;
			m_welcomeCompletionPanel.Visible = true;
			m_finishButton.Visible = true;
			// Cancel is always disabled on the completion page; only Finish or Back remain.
			m_cancelButton.Enabled = false;
			m_backButton.Enabled = m_completionPage.querySupportsBackButton();
			enableWizardResizing(m_completionPage.querySupportsResizing());
			ActiveControl = m_finishButton;
			AcceptButton = m_finishButton;
			// Shown last, after focus and the accept button point at Finish.
			m_completionPage.show(m_interactor);
		}
		
		private void  hideCompletionPage()
		{
			showHeader();
			m_waterMarkPictureBox.Visible = false;
			m_iconInWaterMarkPictureBox.Visible = false;
			m_welcomeCompletionPanel.Visible = false;
			m_finishButton.Visible = false;
			m_interiorPanel.Visible = true;
			m_nextButton.Visible = true;
			m_cancelButton.Enabled = true;
			m_completionPage.hide(m_interactor);
		}
		
		private void  showHeader()
		{
			m_headerSubtitle.Visible = true;
			m_headerTitle.Visible = true;
			m_iconPictureBox.Visible = true;
			m_upperDivider.Visible = true;
			m_whiteFlood.Visible = true;
		}
		
		private void  hideHeader()
		{
			m_headerSubtitle.Visible = false;
			m_headerTitle.Visible = false;
			m_iconPictureBox.Visible = false;
			m_upperDivider.Visible = false;
			m_whiteFlood.Visible = false;
		}
		
		/// <summary> This will dismiss the sheet and release its controls and pages.</summary>
		private void  dismissSheet()
		{
			// Guard keeps the teardown to one run, whether it starts from Finish, Cancel or
			// Dispose.
			if (!m_dismissed)
			{
				m_dismissed = true;
				// client interfaces must be ready for this function
				//   to be called multiple times
				
				Close();
				Dispose();

				// After this the control fields are null, so any later event handler touching them
				// throws.
				m_whiteFlood = null;
				m_headerTitle = null;
				m_backButton = null;
				m_nextButton = null;
				m_cancelButton = null;
				m_finishButton = null;
				m_headerSubtitle = null;
				m_iconPictureBox = null;
				m_upperDivider = null;
				m_waterMarkPictureBox = null;
				m_iconInWaterMarkPictureBox = null;
				m_welcomeCompletionPanel = null;
				m_interiorPanel = null;
				m_welcomePage = null;
				m_completionPage = null;

				m_interactor = null;
				GC.Collect();
			}
		}
		/// <summary>
		/// Finish is included, so re-enabling also enables it even while hidden.
		/// </summary>
		private void  enableButtons(bool enabled)
		{
			m_backButton.Enabled = enabled;
			m_nextButton.Enabled = enabled;
			m_cancelButton.Enabled = enabled;
			m_finishButton.Enabled = enabled;
		}

		/// <summary>
		/// Layout values for the sheet; THIS_CLIENT_SIZE_X and THIS_CLIENT_SIZE_Y also drive the
		/// centering in CreateParams and the fixed size in enableWizardResizing.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int THIS_AUTO_SCALE_BASE_SIZE_X = 5;
			public static readonly int THIS_AUTO_SCALE_BASE_SIZE_Y = 13;
			public static readonly int THIS_CLIENT_SIZE_X = 497;
			public static readonly int THIS_CLIENT_SIZE_Y = 360;
			public static readonly int UPPER_DIVIDER_SIZE_X = 497;
			public static readonly int UPPER_DIVIDER_SIZE_Y = 2;
			public static readonly int UPPER_DIVIDER_LOCATION_X = 1;
			public static readonly int UPPER_DIVIDER_LOCATION_Y = 58;
			public static readonly int UPPER_DIVIDER_TAB_INDEX = 200;
			public static readonly int LOWER_DIVIDER_SIZE_X = 497;
			public static readonly int LOWER_DIVIDER_SIZE_Y = 2;
			public static readonly int LOWER_DIVIDER_LOCATION_X = 1;
			public static readonly int LOWER_DIVIDER_LOCATION_Y = 313;
			public static readonly int LOWER_DIVIDER_TAB_INDEX = 202;
			public static readonly int BACK_BUTTON_SIZE_X = 75;
			public static readonly int BACK_BUTTON_SIZE_Y = 23;
			public static readonly int BACK_BUTTON_LOCATION_X = 250;
			public static readonly int BACK_BUTTON_LOCATION_Y = 326;
			public static readonly int BACK_BUTTON_TAB_INDEX = 100;
			public static readonly int NEXT_BUTTON_SIZE_X = 75;
			public static readonly int NEXT_BUTTON_SIZE_Y = 23;
			public static readonly int NEXT_BUTTON_LOCATION_X = 325;
			public static readonly int NEXT_BUTTON_LOCATION_Y = 326;
			public static readonly int NEXT_BUTTON_TAB_INDEX = 102;
			public static readonly int CANCEL_BUTTON_SIZE_X = 75;
			public static readonly int CANCEL_BUTTON_SIZE_Y = 23;
			public static readonly int CANCEL_BUTTON_LOCATION_X = 411;
			public static readonly int CANCEL_BUTTON_LOCATION_Y = 326;
			public static readonly int CANCEL_BUTTON_TAB_INDEX = 106;
			public static readonly int FINISH_BUTTON_SIZE_X = 75;
			public static readonly int FINISH_BUTTON_SIZE_Y = 23;
			public static readonly int FINISH_BUTTON_LOCATION_X = 325;
			public static readonly int FINISH_BUTTON_LOCATION_Y = 326;
			public static readonly int FINISH_BUTTON_TAB_INDEX = 104;
			public static readonly int WHITE_FLOOD_SIZE_X = 497;
			public static readonly int WHITE_FLOOD_SIZE_Y = 58;
			public static readonly int WHITE_FLOOD_TAB_INDEX = 204;
			public static readonly int HEADER_TITLE_SIZE_X = 380;
			public static readonly int HEADER_TITLE_SIZE_Y = 15;
			public static readonly int HEADER_TITLE_LOCATION_X = 23;
			public static readonly int HEADER_TITLE_LOCATION_Y = 10;
			public static readonly int HEADER_TITLE_TAB_INDEX = 206;
			public static readonly int HEADER_TITLE_FONT_SIZE = 11;
			public static readonly int HEADER_SUBTITLE_SIZE_X = 380;
			public static readonly int HEADER_SUBTITLE_SIZE_Y = 30;
			public static readonly int HEADER_SUBTITLE_LOCATION_X = 44;
			public static readonly int HEADER_SUBTITLE_LOCATION_Y = 26;
			public static readonly int HEADER_SUBTITLE_TAB_INDEX = 208;
			public static readonly int ICON_PICTUREBOX_SIZE_X = 58;
			public static readonly int ICON_PICTUREBOX_SIZE_Y = 58;
			public static readonly int ICON_PICTUREBOX_LOCATION_X = 430;
			public static readonly int ICON_PICTUREBOX_LOCATION_Y = 0;
			public static readonly int ICON_PICTUREBOX_TAB_INDEX = 210;
			public static readonly int ICON_IN_WATERMARK_PICTUREBOX_SIZE_X = 65;
			public static readonly int ICON_IN_WATERMARK_PICTUREBOX_SIZE_Y = 65;
			public static readonly int ICON_IN_WATERMARK_PICTUREBOX_LOCATION_X = 80;
			public static readonly int ICON_IN_WATERMARK_PICTUREBOX_LOCATION_Y = 20;
			public static readonly int ICON_IN_WATERMARK_PICTUREBOX_TAB_INDEX = 212;
			public static readonly int WATERMARK_PICTUREBOX_SIZE_X = 164;
			public static readonly int WATERMARK_PICTUREBOX_SIZE_Y = 313;
			public static readonly int WATERMARK_PICTUREBOX_LOCATION_X = 0;
			public static readonly int WATERMARK_PICTUREBOX_LOCATION_Y = 0;
			public static readonly int WATERMARK_PICTUREBOX_TAB_INDEX = 214;
			public static readonly int WELCOME_COMPLETION_PANEL_SIZE_X = 333;
			public static readonly int WELCOME_COMPLETION_PANEL_SIZE_Y = 313;
			public static readonly int WELCOME_COMPLETION_PANEL_LOCATION_X = 164;
			public static readonly int WELCOME_COMPLETION_PANEL_LOCATION_Y = 0;
			public static readonly int WELCOME_COMPLETION_PANEL_TAB_INDEX = 216;
			public static readonly int INTERIOR_PANEL_SIZE_X = 409;
			public static readonly int INTERIOR_PANEL_SIZE_Y = 230;
			public static readonly int INTERIOR_PANEL_LOCATION_X = 44;
			public static readonly int INTERIOR_PANEL_LOCATION_Y = 73;
			public static readonly int INTERIOR_PANEL_TAB_INDEX = 218;
		}
	}
}
