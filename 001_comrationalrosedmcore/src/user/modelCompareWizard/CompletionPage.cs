using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
    using System.Drawing;
    using System.Windows.Forms;

	/// <summary>
	/// Summary description for CompletionPage.
	/// </summary>
	public class CompletionPage : IWizardPage
    {
		
		////////////////////////////////////////////////////////////////
		// Public data members

		/// <summary>
		/// Gets the header title for this page
		/// </summary>
		public virtual System.String HeaderTitle
		{
            get { return ""; }
		}

		/// <summary>
		/// Gets the header subtitle for this page.
		/// </summary>
		public virtual System.String HeaderSubtitle
		{
            get { return ""; }
		}

		/// <summary>
		/// Gets the next page to display from this page.
		/// </summary>
		public virtual int NextPage
		{
			// This is the final page, so the next and previous indexes are both 0 and the Back and
			// Cancel buttons are disabled.
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the previous page to display from this page.
		/// </summary>
		public virtual int PreviousPage
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets whether or not this page should be automatically forwarded.
		/// </summary>
		public virtual bool AutoForward
		{
			get
			{
				return false;
			}
		}
		
		////////////////////////////////////////////////////////////////
		// Private data members
		private Label m_title;
		private Label m_description;

		////////////////////////////////////////////////////////////////
		// Private class consts

		private struct ControlPropertyConsts
		{
			// Title field.
			public const int	TITLE_SIZE_X			  	= 275;
			public const int	TITLE_SIZE_Y			  	= 60;
			public const int	TITLE_LOCATION_X			= 5;
			public const int	TITLE_LOCATION_Y	  		= 16;
			public const int	TITLE_TAB_INDEX				= 2;
			public const float  TITLE_FONT_SIZE 			= 12.0f;

			// Description field.
			public const int	DESCRIPTION_SIZE_X			= 275;
			public const int	DESCRIPTION_SIZE_Y			= 40;
			public const int	DESCRIPTION_LOCATION_X		= 5;
			public const int	DESCRIPTION_LOCATION_Y  	= 85;
			public const int	DESCRIPTION_TAB_INDEX		= 4;
		}
		
		//
		//
		//	Constructors and Finalizer
		//
		//

		/// <summary>
		/// Constructor for the Completion Page.
		/// </summary>
		public CompletionPage(Control control)
		{
			////////////////////////////////////////////////////////////////
			// Initialize the GUI

			m_title					= new Label();
			m_description			= new Label();
			// The font family is read from resources so it can be localized; the size is fixed at
			// 12 points.
			m_title.Font			= new Font(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMPLETION_PAGE_TITLE_FONT), 12.0f, FontStyle.Bold, GraphicsUnit.Point);
			m_title.Location 		= new Point(ControlPropertyConsts.TITLE_LOCATION_X, ControlPropertyConsts.TITLE_LOCATION_Y);
			m_title.Size 			= new Size(ControlPropertyConsts.TITLE_SIZE_X, ControlPropertyConsts.TITLE_SIZE_Y);
			m_title.TabIndex 		= ControlPropertyConsts.TITLE_TAB_INDEX;
			m_title.TabStop 		= false;
			m_title.Text 			= GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_COMPLETION_PAGE_TITLE_TEXT);
			// The controls start hidden and are added to the shared wizard control, so pages share
			// one surface and only show toggles what is visible.
			m_title.Visible			= false;
			m_description.Location 	= new Point(ControlPropertyConsts.DESCRIPTION_LOCATION_X, ControlPropertyConsts.DESCRIPTION_LOCATION_Y);
			m_description.Size 		= new Size(ControlPropertyConsts.DESCRIPTION_SIZE_X, ControlPropertyConsts.DESCRIPTION_SIZE_Y);
			m_description.TabIndex 	= ControlPropertyConsts.DESCRIPTION_TAB_INDEX;
			m_description.TabStop 	= false;
			m_description.Text 		= GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_COMPLETION_PAGE_DESCRIPTION_TEXT);
			m_description.Visible	= false;

			control.Controls.Add(m_title);
			control.Controls.Add(m_description);

		}
		
		////////////////////////////////////////////////////////////////
		// Public operations

		/// <summary>
		/// Allows the page to initialize itself prior to being shown.
		/// </summary>
		/// <param name="interactor">The core
		///			layer's interaction class.  ( Data storage area.  )
		///			As much of the "unstaged data as possible should be stored in here, instead
		///			of using the class' members.</param>
		/// <returns></returns>
		public virtual bool show(IWizardInteraction interactor)
		{
			// Showing never fails; it only reveals the labels that the constructor created.
			m_title.Visible 		= true;
			m_description.Visible	= true;

			return true;
		}

		/// <summary>
		/// Notifes the page that it is going to be hidden.
		/// </summary>
		/// <param name="interactor">The core
		///			layer's interaction class.  ( Data storage area.  )
		///			As much of the "unstaged data as possible should be stored in here, instead
		///			of using the class' members.</param>
		public virtual void hide(IWizardInteraction interactor)
		{
			m_title.Visible = false;
			m_description.Visible = false;
		}

		/// <summary>
		/// Queries whether or not this page supports the Back button
		/// </summary>
		public virtual bool querySupportsBackButton()
		{
			return false;
		}

		/// <summary>
		/// Queries whether or not this page supports the Cancel button
		/// </summary>
		public virtual bool querySupportsCancelButton()
		{
			return false;
		}

		/// <summary>
		/// Queries whether or not this page supports resizing the wizard
		/// </summary>
		public virtual bool querySupportsResizing()
		{
			return false;
		}

		/// <summary>
		/// Allows the page to validate incoming data.
		/// </summary>
		/// <param name="interactor">The core
		///			layer's interaction class.  ( Data storage area.  )
		///			As much of the "unstaged data as possible should be stored in here, instead
		///			of using the class' members.</param>
		/// <returns></returns>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
	}
}
