/*
 * Supplies the final page of the forward engineering wizard as two labels, added hidden to the
 * wizard's control. Show makes them visible and hide hides them again; the page holds no other
 * state. Its answers to the wizard are fixed: no header text, next page 0, the progress bar page
 * as previous page, no automatic forward, no back, cancel or resizing, and data always valid.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.forwardEngineerWizard
{
    using System;
    using IWizardPage = com.rational.rose.dm.core.user.foundation.IWizardPage;
    using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
    using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
	/// <summary>
	/// Last page of the forward engineering wizard, showing a title and description of the
	/// finished generation with no way back or cancel.
	/// </summary>
	public class CompletionPage : IWizardPage
	{
		/// <summary>
		/// Empty, so the page has no header title; HeaderSubtitle is empty too.
		/// </summary>
		virtual public System.String HeaderTitle
		{
			get
			{
				return "";
			}
		}
		virtual public System.String HeaderSubtitle
		{
			get
			{
				return "";
			}
		}
		/// <summary>
		/// Always returns 0 as the next page ID.
		/// </summary>
		virtual public int NextPage
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// The page before this one is the forward engineering sheet's progress bar page.
		/// </summary>
		virtual public int PreviousPage
		{
			get
			{
				return FEWizardSheet.PROGRESS_BAR_PAGE;
			}
		}
		/// <summary>
		/// Returns false for automatic forwarding.
		/// </summary>
		virtual public bool AutoForward
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Label sizes, positions and tab indexes in pixels. The title font size of 12 is passed
		/// only as the fallback for the size from the resources.
		/// </summary>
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
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Bold title font, with the face name and point size taken from the resources.
			m_title.Font = new System.Drawing.Font(resourceLoader.queryString(LocalizedResourcesConsts_Fields.COMPLETION_PAGE_TITLE_FONT), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.WIZARD_TITLE_FONT_SIZE, ControlPropertyConsts.TITLE_FONT_SIZE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			m_title.Location = new System.Drawing.Point(ControlPropertyConsts.TITLE_LOCATION_X, ControlPropertyConsts.TITLE_LOCATION_Y);
			m_title.Size = new System.Drawing.Size(ControlPropertyConsts.TITLE_SIZE_X, ControlPropertyConsts.TITLE_SIZE_Y);
			m_title.TabIndex = ControlPropertyConsts.TITLE_TAB_INDEX;
			m_title.TabStop = false;
			m_title.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FE_COMPLETION_PAGE_TITLE_TEXT);
			// Hidden until show, because the wizard's panel holds the controls of the welcome and
			// completion pages at once.
			m_title.Visible = false;
			m_description.Location = new System.Drawing.Point(ControlPropertyConsts.DESCRIPTION_LOCATION_X, ControlPropertyConsts.DESCRIPTION_LOCATION_Y);
			m_description.Size = new System.Drawing.Size(ControlPropertyConsts.DESCRIPTION_SIZE_X, ControlPropertyConsts.DESCRIPTION_SIZE_Y);
			m_description.TabIndex = ControlPropertyConsts.DESCRIPTION_TAB_INDEX;
			m_description.TabStop = false;
			m_description.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FE_COMPLETION_PAGE_DESCRIPTION_TEXT);
			// Like the title, the description starts hidden until show.
			m_description.Visible = false;
			control.Controls.Add(m_title);
			control.Controls.Add(m_description);
		}
		/// <summary>
		/// Always returns true after showing both labels; the interactor is not used.
		/// </summary>
		public virtual bool show(IWizardInteraction interactor)
		{
			m_title.Visible = true;
			m_description.Visible = true;
			return true;
		}
		public virtual void hide(IWizardInteraction interactor)
		{
			m_title.Visible = false;
			m_description.Visible = false;
		}
		/// <summary>
		/// The completion page offers neither a back nor a cancel button and cannot be resized.
		/// </summary>
		public virtual bool querySupportsBackButton()
		{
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
		/// Accepts any data, since the page collects none.
		/// </summary>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
	}
}
