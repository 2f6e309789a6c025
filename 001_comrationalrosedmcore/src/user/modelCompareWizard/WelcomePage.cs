using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
	/// <summary>
	/// Class which holds the labels and buttons which are the introductory screen
	/// for the model compare wizard
	/// </summary>
	public class WelcomePage : IWizardPage
	{
		#region tweaks
		//
		// Constants
		//
		private struct ControlPropertyConsts
		{
			// Title
			public const int TITLE_SIZE_X = 275;
			/// <summary>
			/// Title area starts at y 16 and the description at y 85, leaving room for the 60-pixel
			/// title.
			/// </summary>
			public const int TITLE_SIZE_Y = 60;
			public const int TITLE_LOCATION_X = 5;
			public const int TITLE_LOCATION_Y = 16;
			public const int TITLE_TAB_INDEX = 2;
			// Description
			public const int DESCRIPTION_SIZE_X = 275;
			public const int DESCRIPTION_SIZE_Y = 200;
			public const int DESCRIPTION_LOCATION_X = 5;
			public const int DESCRIPTION_LOCATION_Y = 85;
			public const int DESCRIPTION_TAB_INDEX = 4;
		}
		#endregion

		#region public properties
		//
		// UI propery interface
		//
		
		public virtual string HeaderTitle
		{
			get
			{
				return "";
			}			
		}

		public virtual string HeaderSubtitle
		{
			get
			{
				return "";
			}			
		}

		/// <summary>
		/// Welcome skips straight to the general options page.
		/// </summary>
		public virtual int NextPage
		{
			get
			{
				return ModelCompareWizardSheet.GENERAL_PAGE;
			}			
		}

		public virtual int PreviousPage
		{
			get
			{
				return 0;
			}
		}

		public virtual bool AutoForward
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region private vars
		private Label m_title;
		private Label m_description;
		#endregion
		
		#region public methodsw
		/// <summary>
		/// Initializes the wizard page for the model compare
		/// </summary>
		public WelcomePage(Control control)
		{
			m_title = new Label();
			m_description = new Label();

			// The title's font family comes from a localized resource string; size is 12 points
			// bold.
			m_title.Font = new Font(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.WELCOME_PAGE_TITLE_FONT), (float)12, FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			m_title.Location = new System.Drawing.Point(ControlPropertyConsts.TITLE_LOCATION_X, ControlPropertyConsts.TITLE_LOCATION_Y);
			m_title.Size = new System.Drawing.Size(ControlPropertyConsts.TITLE_SIZE_X, ControlPropertyConsts.TITLE_SIZE_Y);
			m_title.TabIndex = ControlPropertyConsts.TITLE_TAB_INDEX;
			m_title.TabStop = false;											
			m_title.Text =  GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_WELCOME_PAGE_TITLE_TEXT);
			// Both labels start hidden and are shown only by show(), since the panel is shared
			// with the completion page.
			m_title.Visible = false;

			m_description.Location = new System.Drawing.Point(ControlPropertyConsts.DESCRIPTION_LOCATION_X, ControlPropertyConsts.DESCRIPTION_LOCATION_Y);
			m_description.Size = new System.Drawing.Size(ControlPropertyConsts.DESCRIPTION_SIZE_X, ControlPropertyConsts.DESCRIPTION_SIZE_Y);
			m_description.TabIndex = ControlPropertyConsts.DESCRIPTION_TAB_INDEX;
			m_description.TabStop = false;											
			m_description.Text =  GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_WELCOME_PAGE_DESCRIPTION_TEXT);
			m_description.Visible = false;

			// Add controls here
			control.Controls.Add(m_title);
			control.Controls.Add(m_description);
		}
		
		/// <summary>
		/// Function to show the page
		/// </summary>
		/// <param name="interactor">the object that communicates with the backend object</param>
		/// <returns> false means do not show the page</returns>
		public virtual bool show(IWizardInteraction interactor)
		{			
			m_title.Visible = true;
			m_description.Visible = true;

			// Always true, so the welcome page is always displayed.
			return true;
		}
		
		/// <summary>
		/// The hide function is called when the next or previous button is clicked; it hides the title
		/// and the description.
		/// </summary>
		/// <param name="interactor">The object that communicates with the backend</param>
		public virtual void hide(IWizardInteraction interactor)
		{			
			m_title.Visible = false;
			m_description.Visible = false;
		}
		/// <summary>
		/// Back button is disabled
		/// </summary>
		/// <returns>false, the back button functionality is disabled</returns>
		public virtual bool querySupportsBackButton()
		{
			return false;
		}

		/// <summary>
		/// Cancel button is disabled
		/// </summary>
		/// <returns>fasle, the cancel button functionality is disabled</returns>
		public virtual bool querySupportsCancelButton()
		{
			// Cancel is not offered on the welcome page, unlike the progress page.
			return false;
		}

		/// <summary>
		/// No resizing is supported for this page
		/// </summary>
		/// <returns>false, resizing functionality is disabled</returns>
		public virtual bool querySupportsResizing()
		{
			return false;
		}
		
		/// <summary>
		/// Always return true as there is no data shown on this page, no need to validate
		/// </summary>
		/// <param name="interactor">The object that communicates with the backed</param>
		/// <returns></returns>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
		#endregion
	}
}
