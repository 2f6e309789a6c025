using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Windows.Forms;

using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
	/// <summary>
	/// Initializes all the individual component UI for the Compare Wizard
	/// </summary>
	public class ModelCompareWizardSheet : WizardSheet
	{
		#region protected properties

        #endregion

		#region public properties

		/// <summary>
		/// Page indices into m_pages; index 1 is declared but no page is stored under it here, so a
		/// page whose NextPage or PreviousPage names it gets no entry from this sheet.
		/// </summary>
		public const int SYNC_PROGRESS_BAR_PAGE = 1;
		public const int SYNC_OPTIONS_PAGE = 2;
		public const int GENERAL_PAGE = 3;
		public const int PROGRESS_BAR_PAGE = 4;

		#endregion
		
		#region public methods

		/// <summary>
		/// Initializes all the UI items when the Compare Wizard is open
		/// </summary>
		/// <param name="interactor">the object that communicates with the backend object</param>
		public ModelCompareWizardSheet(IWizardInteraction interactor, int parentWindowHandle) : base (interactor, parentWindowHandle)
		{
			//Set up the WizardIcon for Model Compare
			WizardIcon = GUIResources.queryGUIResources().queryResourceLoader().queryBitmap(LocalizedResourcesConsts_Fields.DMOM_COMPARE_BITMAP);
			//Compare
            this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_TITLEBAR_TEXT);
			
			// Welcome and completion pages share WelcomeCompletionPanel, while the numbered pages
			// below share InteriorPanel.
			this.WelcomePage = new WelcomePage(WelcomeCompletionPanel);
			this.CompletionPage = new CompletionPage(WelcomeCompletionPanel);

			// The key a page is stored under must match what other pages return from NextPage,
			// e.g. ProgressBar returns SYNC_OPTIONS_PAGE and so leads to DiffSummaryPage.
			m_pages[SYNC_OPTIONS_PAGE] = new DiffSummaryPage(InteriorPanel);
			m_pages[GENERAL_PAGE] = new ToOMGeneralPage(InteriorPanel);
			m_pages[PROGRESS_BAR_PAGE] = new ProgressBar(InteriorPanel);
			
			//must remain at the end for derived classes
			initialize();
		}

		#endregion
	}
}
