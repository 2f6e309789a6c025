using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.foundation
{
	/// <summary>
	/// The wizard's construction: the header (white flood, title, subtitle, icon and divider), the
	/// watermark and the welcome/completion panel, the interior panel for the other pages, the
	/// lower divider, the Back, Next, Finish and Cancel buttons and the status bar, laid out by
	/// ControlPropertyConsts_Fields.
	/// </summary>
	public partial class WizardSheet
	{
		public WizardSheet(IWizardInteraction interactor, int parentWindowHandle)
		{
			m_interactor = interactor;
			m_parentWindowHandle = parentWindowHandle;
			m_pages = new System.Collections.Hashtable();
			m_currentPage = WELCOME_PAGE;
			InitializeComponent();
		}
		
		private void  InitializeComponent()
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_whiteFlood = new Label();
			m_headerTitle = new Label();
			m_headerSubtitle = new Label();
			m_iconPictureBox = new PictureBox();
			m_upperDivider = new Label();
			Label lowerDivider = new Label();
			m_waterMarkPictureBox = new PictureBox();
			m_iconInWaterMarkPictureBox = new PictureBox();
			m_welcomeCompletionPanel = new Panel();
			m_interiorPanel = new Panel();
			m_backButton = new Button();
			m_nextButton = new Button();
			m_finishButton = new Button();
			m_cancelButton = new Button();
			m_statusBar = new StatusBar();
			
			SuspendLayout();
			
			m_headerTitle.Location = new Point(ControlPropertyConsts_Fields.HEADER_TITLE_LOCATION_X, ControlPropertyConsts_Fields.HEADER_TITLE_LOCATION_Y);
			m_headerTitle.Size = new Size(ControlPropertyConsts_Fields.HEADER_TITLE_SIZE_X, ControlPropertyConsts_Fields.HEADER_TITLE_SIZE_Y);
			m_headerTitle.TabIndex = ControlPropertyConsts_Fields.HEADER_TITLE_TAB_INDEX;
			m_headerTitle.BackColor = Color.White;
			m_headerTitle.Font = new Font(Font.FontFamily, ControlPropertyConsts_Fields.HEADER_TITLE_FONT_SIZE, FontStyle.Bold, GraphicsUnit.Pixel);
			
			m_headerSubtitle.Location = new Point(ControlPropertyConsts_Fields.HEADER_SUBTITLE_LOCATION_X, ControlPropertyConsts_Fields.HEADER_SUBTITLE_LOCATION_Y);
			m_headerSubtitle.Size = new Size(ControlPropertyConsts_Fields.HEADER_SUBTITLE_SIZE_X, ControlPropertyConsts_Fields.HEADER_SUBTITLE_SIZE_Y);
			m_headerSubtitle.TabIndex = ControlPropertyConsts_Fields.HEADER_SUBTITLE_TAB_INDEX;
			m_headerSubtitle.BackColor = Color.White;
			
			m_iconPictureBox.Location = new Point(ControlPropertyConsts_Fields.ICON_PICTUREBOX_LOCATION_X, ControlPropertyConsts_Fields.ICON_PICTUREBOX_LOCATION_Y);
			m_iconPictureBox.Size = new Size(ControlPropertyConsts_Fields.ICON_PICTUREBOX_SIZE_X, ControlPropertyConsts_Fields.ICON_PICTUREBOX_SIZE_Y);
			m_iconPictureBox.TabIndex = ControlPropertyConsts_Fields.ICON_PICTUREBOX_TAB_INDEX;
			m_iconPictureBox.BackColor = Color.White;
			m_iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			
			m_whiteFlood.Location = new Point(0, 0);
			m_whiteFlood.Size = new Size(ControlPropertyConsts_Fields.WHITE_FLOOD_SIZE_X, ControlPropertyConsts_Fields.WHITE_FLOOD_SIZE_Y);
			m_whiteFlood.TabIndex = ControlPropertyConsts_Fields.WHITE_FLOOD_TAB_INDEX;
			m_whiteFlood.BackColor = Color.White;
			
			m_upperDivider.Location = new Point(ControlPropertyConsts_Fields.UPPER_DIVIDER_LOCATION_X, ControlPropertyConsts_Fields.UPPER_DIVIDER_LOCATION_Y);
			m_upperDivider.Size = new Size(ControlPropertyConsts_Fields.UPPER_DIVIDER_SIZE_X, ControlPropertyConsts_Fields.UPPER_DIVIDER_SIZE_Y);
			m_upperDivider.TabIndex = ControlPropertyConsts_Fields.UPPER_DIVIDER_TAB_INDEX;
			m_upperDivider.BorderStyle = BorderStyle.Fixed3D;
			
			lowerDivider.Location = new Point(ControlPropertyConsts_Fields.LOWER_DIVIDER_LOCATION_X, ControlPropertyConsts_Fields.LOWER_DIVIDER_LOCATION_Y);
			lowerDivider.Size = new Size(ControlPropertyConsts_Fields.LOWER_DIVIDER_SIZE_X, ControlPropertyConsts_Fields.LOWER_DIVIDER_SIZE_Y);
			lowerDivider.TabIndex = ControlPropertyConsts_Fields.LOWER_DIVIDER_TAB_INDEX;
			lowerDivider.BorderStyle = BorderStyle.Fixed3D;
			
			m_waterMarkPictureBox.Location = new Point(ControlPropertyConsts_Fields.WATERMARK_PICTUREBOX_LOCATION_X, ControlPropertyConsts_Fields.WATERMARK_PICTUREBOX_LOCATION_Y);
			m_waterMarkPictureBox.Size = new Size(ControlPropertyConsts_Fields.WATERMARK_PICTUREBOX_SIZE_X, ControlPropertyConsts_Fields.WATERMARK_PICTUREBOX_SIZE_Y);
			m_waterMarkPictureBox.TabIndex = ControlPropertyConsts_Fields.WATERMARK_PICTUREBOX_TAB_INDEX;
			m_waterMarkPictureBox.BackColor = SystemColors.ActiveCaption;
			
			m_iconInWaterMarkPictureBox.Location = new Point(ControlPropertyConsts_Fields.ICON_IN_WATERMARK_PICTUREBOX_LOCATION_X, ControlPropertyConsts_Fields.ICON_IN_WATERMARK_PICTUREBOX_LOCATION_Y);
			m_iconInWaterMarkPictureBox.Size = new Size(ControlPropertyConsts_Fields.ICON_IN_WATERMARK_PICTUREBOX_SIZE_X, ControlPropertyConsts_Fields.ICON_IN_WATERMARK_PICTUREBOX_SIZE_Y);
			m_iconInWaterMarkPictureBox.TabIndex = ControlPropertyConsts_Fields.ICON_IN_WATERMARK_PICTUREBOX_TAB_INDEX;
			m_iconInWaterMarkPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			
			m_welcomeCompletionPanel.Location = new Point(ControlPropertyConsts_Fields.WELCOME_COMPLETION_PANEL_LOCATION_X, ControlPropertyConsts_Fields.WELCOME_COMPLETION_PANEL_LOCATION_Y);
			m_welcomeCompletionPanel.Size = new Size(ControlPropertyConsts_Fields.WELCOME_COMPLETION_PANEL_SIZE_X, ControlPropertyConsts_Fields.WELCOME_COMPLETION_PANEL_SIZE_Y);
			m_welcomeCompletionPanel.TabIndex = ControlPropertyConsts_Fields.WELCOME_COMPLETION_PANEL_TAB_INDEX;
			m_welcomeCompletionPanel.BackColor = Color.White;
			
			m_interiorPanel.Location = new Point(ControlPropertyConsts_Fields.INTERIOR_PANEL_LOCATION_X, ControlPropertyConsts_Fields.INTERIOR_PANEL_LOCATION_Y);
			m_interiorPanel.Size = new Size(ControlPropertyConsts_Fields.INTERIOR_PANEL_SIZE_X, ControlPropertyConsts_Fields.INTERIOR_PANEL_SIZE_Y);
			m_interiorPanel.TabIndex = ControlPropertyConsts_Fields.INTERIOR_PANEL_TAB_INDEX;
			m_interiorPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			
			m_backButton.Location = new Point(ControlPropertyConsts_Fields.BACK_BUTTON_LOCATION_X, ControlPropertyConsts_Fields.BACK_BUTTON_LOCATION_Y);
			m_backButton.Size = new Size(ControlPropertyConsts_Fields.BACK_BUTTON_SIZE_X, ControlPropertyConsts_Fields.BACK_BUTTON_SIZE_Y);
			m_backButton.TabIndex = ControlPropertyConsts_Fields.BACK_BUTTON_TAB_INDEX;
			m_backButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.BACK_BUTTON_TEXT);
			m_backButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_backButton.Click += new EventHandler(onClickBack);
			
			m_nextButton.Location = new Point(ControlPropertyConsts_Fields.NEXT_BUTTON_LOCATION_X, ControlPropertyConsts_Fields.NEXT_BUTTON_LOCATION_Y);
			m_nextButton.Size = new Size(ControlPropertyConsts_Fields.NEXT_BUTTON_SIZE_X, ControlPropertyConsts_Fields.NEXT_BUTTON_SIZE_Y);
			m_nextButton.TabIndex = ControlPropertyConsts_Fields.NEXT_BUTTON_TAB_INDEX;
			m_nextButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NEXT_BUTTON_TEXT);
			m_nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_nextButton.Click += new EventHandler(onClickNext);
			
			m_finishButton.Location = new Point(ControlPropertyConsts_Fields.FINISH_BUTTON_LOCATION_X, ControlPropertyConsts_Fields.FINISH_BUTTON_LOCATION_Y);
			m_finishButton.Size = new Size(ControlPropertyConsts_Fields.FINISH_BUTTON_SIZE_X, ControlPropertyConsts_Fields.FINISH_BUTTON_SIZE_Y);
			m_finishButton.TabIndex = ControlPropertyConsts_Fields.FINISH_BUTTON_TAB_INDEX;
			m_finishButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FINISH_BUTTON_TEXT);
			m_finishButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_finishButton.Visible = false;
			m_finishButton.Click += new EventHandler(onClickFinish);
			
			m_cancelButton.Location = new Point(ControlPropertyConsts_Fields.CANCEL_BUTTON_LOCATION_X, ControlPropertyConsts_Fields.CANCEL_BUTTON_LOCATION_Y);
			m_cancelButton.Size = new Size(ControlPropertyConsts_Fields.CANCEL_BUTTON_SIZE_X, ControlPropertyConsts_Fields.CANCEL_BUTTON_SIZE_Y);
			m_cancelButton.TabIndex = ControlPropertyConsts_Fields.CANCEL_BUTTON_TAB_INDEX;
			m_cancelButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CANCEL_BUTTON_TEXT);
			m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_cancelButton.Click += new EventHandler(onClickCancel);
			
			m_statusBar.Visible = false;
			
			AutoScaleBaseSize = new Size(ControlPropertyConsts_Fields.THIS_AUTO_SCALE_BASE_SIZE_X, ControlPropertyConsts_Fields.THIS_AUTO_SCALE_BASE_SIZE_Y);
			ClientSize = new Size(ControlPropertyConsts_Fields.THIS_CLIENT_SIZE_X, ControlPropertyConsts_Fields.THIS_CLIENT_SIZE_Y);
			// The header labels and icon come first so that they are drawn above the white flood.
			Controls.AddRange(new Control[]{m_headerTitle, m_headerSubtitle, m_iconPictureBox, m_whiteFlood, m_upperDivider, m_iconInWaterMarkPictureBox, m_waterMarkPictureBox, m_welcomeCompletionPanel, m_interiorPanel, lowerDivider, m_backButton, m_nextButton, m_finishButton, m_cancelButton, m_statusBar});
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = m_parentWindowHandle != 0 ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
			AcceptButton = m_nextButton;
			CancelButton = m_cancelButton;
			
			ResumeLayout(false);
		}
	}
}
