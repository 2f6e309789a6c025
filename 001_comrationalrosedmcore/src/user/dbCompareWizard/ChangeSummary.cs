using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
    using System;
    using IWizardPage = com.rational.rose.dm.core.user.foundation.IWizardPage;
    using ICompareAndSyncDMAndDatabaseWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction;
    using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
    using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

	/// <summary>
	/// Wizard page that shows the text summary of changes found between the model and the database.
	/// </summary>
	public class ChangeSummary : IWizardPage
	{
		/// <returns> the localized title for this page
		/// </returns>
		virtual public System.String HeaderTitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_CHANGE_SUMMARY_PAGE_HEADER_TITLE);
			}
			
		}
		/// <returns> the localized subtitle for this page
		/// </returns>
		virtual public System.String HeaderSubtitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_CHANGE_SUMMARY_PAGE_HEADER_SUBTITLE);
			}
			
		}
		/// <returns> the ID for the next wizard page to be displayed
		/// </returns>
		virtual public int NextPage
		{
			get
			{
				// Without generated DDL the wizard goes to page 8; with it, to page 7. These IDs
				// must match the wizard's page numbering.
				int page = 8;
				
				if (m_hasGeneratedDDL)
					page = 7;
				
				return page;
			}
			
		}
		/// <returns> the ID for the previous wizard page to be displayed
		/// </returns>
		virtual public int PreviousPage
		{
			get
			{
				// Back always returns to page 9, whatever path led here.
				return 9;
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
			public static readonly int LABEL_SIZE_X = 409;
			public static readonly int LABEL_SIZE_Y = 13;
			public static readonly int LABEL_LOCATION_X = 0;
			public static readonly int LABEL_LOCATION_Y = 0;
			public static readonly int LABEL_TAB_INDEX = 2;
			
			public static readonly int EDIT_SIZE_X = 409;
			public static readonly int EDIT_SIZE_Y = 213;
			public static readonly int EDIT_LOCATION_X = 0;
			public static readonly int EDIT_LOCATION_Y = 17;
			public static readonly int EDIT_TAB_INDEX = 4;
		}
		
		private System.Windows.Forms.TextBox m_edit;
		private System.Windows.Forms.Label m_label;
		/// <summary>
		/// Set in show, so NextPage is only meaningful after the page has been shown at least once.
		/// </summary>
		private bool m_hasGeneratedDDL;

		public ChangeSummary(System.Windows.Forms.Control control)
		{
			m_label = new System.Windows.Forms.Label();
			m_edit = new System.Windows.Forms.TextBox();

			//
			// Resize
			//
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			//
			// summaryLabel
			//
			m_label.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_LABEL_LOCATION_X, ControlPropertyConsts.LABEL_LOCATION_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_LABEL_LOCATION_Y, ControlPropertyConsts.LABEL_LOCATION_Y));
			m_label.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_LABEL_SIZE_X, ControlPropertyConsts.LABEL_SIZE_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_LABEL_SIZE_Y, ControlPropertyConsts.LABEL_SIZE_Y));
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.TabStop = false;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.CHANGE_SUMMARY_LABEL_TEXT);
			// Controls start hidden because all pages share one parent control; show and hide
			// switch between them.
			m_label.Visible = false;

			//
			// m_Edit
			//
			m_edit.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_EDIT_LOCATION_X, ControlPropertyConsts.EDIT_LOCATION_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_EDIT_LOCATION_Y, ControlPropertyConsts.EDIT_LOCATION_Y));
			m_edit.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_EDIT_SIZE_X, ControlPropertyConsts.EDIT_SIZE_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_CHG_SUMMARY_EDIT_SIZE_Y, ControlPropertyConsts.EDIT_SIZE_Y));
			m_edit.TabIndex = ControlPropertyConsts.EDIT_TAB_INDEX;
			m_edit.Visible = false;
			m_edit.Multiline = true;
			m_edit.ReadOnly = true;
			m_edit.BackColor = System.Drawing.SystemColors.Control;
			m_edit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			m_edit.WordWrap = false;
			// Anchoring on all sides lets the summary grow with the page, which fits
			// querySupportsResizing returning true.
			m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

			control.Controls.Add(m_label);
			control.Controls.Add(m_edit);
		}
		// Returns true if the activate succeeded  
		public virtual bool show(IWizardInteraction interactor)
		{
			ICompareAndSyncDMAndDatabaseWizardInteraction compareInteraction = (ICompareAndSyncDMAndDatabaseWizardInteraction) interactor;
			// The summary separates lines with double tabs; each pair becomes a line break for the
			// multiline box. For example, "A\t\tB" shows as two lines, A and B.
			m_edit.Text = compareInteraction.ChangeSummary.Replace("\t\t", "\r\n");
			// Read here so NextPage can pick the branch without holding on to the interactor.
			m_hasGeneratedDDL = compareInteraction.hasGeneratedDDL();
			m_label.Visible = true;
			m_edit.Visible = true;

			return true;
		}
		// Hides the controls of this page
		public virtual void hide(IWizardInteraction interactor)
		{
			m_label.Visible = false;
			m_edit.Visible = false;
		}
		// returns true if the wizard should add a "Back" button to this page.  
		public virtual bool querySupportsBackButton()
		{
			return true;
		}
		// returns true if the wizard should add a "Cancel" button to this page.  
		public virtual bool querySupportsCancelButton()
		{
			return true;
		}
		// returns true if the wizard should add a resize grip to this page
		public virtual bool querySupportsResizing()
		{
			return true;
		}
		// returns true if the data on the page is valid as provided by a user.  
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
	}
}
