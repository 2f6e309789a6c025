using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
    using System;
    using IWizardPage = com.rational.rose.dm.core.user.foundation.IWizardPage;
    using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
    using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

	/// <summary>
	/// Last wizard page, showing a title and description of a finished compare with no way back or
	/// cancel.
	/// </summary>
	public class CompletionPage : IWizardPage
	{
		/// <returns> the localized title for this page
		/// </returns>
		virtual public System.String HeaderTitle
		{
			get
			{
				// Both header texts are empty, so this page shows no header title or subtitle.
				return "";
			}
			
		}
		/// <returns> the localized subtitle for this page
		/// </returns>
		virtual public System.String HeaderSubtitle
		{
			get
			{
				return "";
			}
			
		}
		/// <returns> the ID for the next wizard page to be displayed
		/// 
		/// </returns>
		virtual public int NextPage
		{
			get
			{
				// Zero is given as the next page ID, as this page is the end of the wizard.
				return 0;
			}
			
		}
		/// <returns> the ID for the previous wizard page to be displayed
		/// </returns>
		virtual public int PreviousPage
		{
			get
			{
				// Page 5 is named as the previous page even though querySupportsBackButton returns
				// false, so the wizard shows no Back button here.
				return 5;
			}
			
		}
		/// <returns> true if page should be automatically forwarded
		/// </returns>
		virtual public bool AutoForward
		{
			get
			{
				return false;
			}
			
		}
		private struct ControlPropertyConsts
		{
			public static readonly int TITLE_SIZE_X = 275;
			public static readonly int TITLE_SIZE_Y = 60;
			public static readonly int TITLE_LOCATION_X = 5;
			public static readonly int TITLE_LOCATION_Y = 16;
			public static readonly int TITLE_TAB_INDEX = 2;
			public static readonly int TITLE_FONT_SIZE = 12;
			
			public static readonly int DESCRIPTION_SIZE_X = 275;
			public static readonly int DESCRIPTION_SIZE_Y = 40;
			public static readonly int DESCRIPTION_LOCATION_X = 5;
			public static readonly int DESCRIPTION_LOCATION_Y = 85;
			public static readonly int DESCRIPTION_TAB_INDEX = 4;
		}
		
		private System.Windows.Forms.Label m_title;
		private System.Windows.Forms.Label m_description;
		
		public CompletionPage(System.Windows.Forms.Control control)
		{
			m_title = new System.Windows.Forms.Label();
			m_description = new System.Windows.Forms.Label();
			
			//
			// Resize
			//
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			//
			// titleLabel
			//
			m_title.Font = new System.Drawing.Font(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMPLETION_PAGE_TITLE_FONT), (float) GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.WIZARD_TITLE_FONT_SIZE, ControlPropertyConsts.TITLE_FONT_SIZE), ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point);
			m_title.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_TITLE_LOCATION_X, ControlPropertyConsts.TITLE_LOCATION_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_TITLE_LOCATION_Y, ControlPropertyConsts.TITLE_LOCATION_Y));
			m_title.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_TITLE_SIZE_X, ControlPropertyConsts.TITLE_SIZE_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_TITLE_SIZE_Y, ControlPropertyConsts.TITLE_SIZE_Y));
			m_title.TabIndex = ControlPropertyConsts.TITLE_TAB_INDEX;
			m_title.TabStop = false;
			m_title.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_COMPLETION_PAGE_TITLE_TEXT);
			// Hidden until show, because the wizard parent holds the controls of every page at
			// once.
			m_title.Visible = false;
			
			//
			// descriptionLabel
			//
			m_description.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_DESCR_LOCATION_X, ControlPropertyConsts.DESCRIPTION_LOCATION_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_DESCR_LOCATION_Y, ControlPropertyConsts.DESCRIPTION_LOCATION_Y));
			m_description.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_DESCR_SIZE_X, ControlPropertyConsts.DESCRIPTION_SIZE_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_COMPL_PAGE_DESCR_SIZE_Y, ControlPropertyConsts.DESCRIPTION_SIZE_Y));
			m_description.TabIndex = ControlPropertyConsts.DESCRIPTION_TAB_INDEX;
			m_description.TabStop = false;
			m_description.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_COMPLETION_PAGE_DESCRIPTION_TEXT);
			m_description.Visible = false;
			
			control.Controls.Add(m_title);
			control.Controls.Add(m_description);
		}
		// Returns true if the activate succeeded  
		public virtual bool show(IWizardInteraction interactor)
		{
			m_title.Visible = true;
			m_description.Visible = true;
			
			return true;
		}
		// Hides the controls of this page
		public virtual void hide(IWizardInteraction interactor)
		{
			m_title.Visible = false;
			m_description.Visible = false;
		}
		// returns true if the wizard should add a "Back" button to this page.  
		public virtual bool querySupportsBackButton()
		{
			// Back, cancel and resizing are all turned off, so finishing is the only way out of
			// this page.
			return false;
		}
		// returns true if the wizard should add a "Cancel" button to this page.  
		public virtual bool querySupportsCancelButton()
		{
			return false;
		}
		// returns true if the wizard should add a resize grip to this page
		public virtual bool querySupportsResizing()
		{
			return false;
		}
		// returns true if the data on the page is valid as provided by a user.  
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
	}
}
