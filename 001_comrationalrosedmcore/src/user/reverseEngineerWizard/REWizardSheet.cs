/*
 * Assembles the reverse-engineering wizard. It sets the title-bar text and bitmap from resources
 * and places the welcome and completion pages on the welcome/completion panel. It then registers
 * six numbered step pages on the interior panel before calling initialize.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using WizardSheet = com.rational.rose.dm.core.user.foundation.WizardSheet;
using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	/// <summary>
	/// The page ids 1 to 6 are shared with the pages themselves: ProgressBar's PreviousPage returns
	/// SELECT_OPTIONS_PAGE (5), and CompletionPage's returns PROGRESS_BAR_PAGE (6).
	/// </summary>
	public class REWizardSheet : WizardSheet
	{
		/// <summary> Integer constants defining the wizard pages.</summary>
		public const int SELECT_TYPE_PAGE = 1;
		public const int SELECT_FILE_PAGE = 2;
		public const int SELECT_DATABASE_PAGE = 3;
		public const int SELECT_SCHEMA_PAGE = 4;
		public const int SELECT_OPTIONS_PAGE = 5;
		public const int PROGRESS_BAR_PAGE = 6;
		
		public REWizardSheet(IWizardInteraction interactor, int parentWindowHandle) : base(interactor, parentWindowHandle)
		{
			// ICON IN BITMAP
			WizardIcon = GUIResources.queryGUIResources().queryResourceLoader().queryBitmap(LocalizedResourcesConsts_Fields.DATABASE_TO_MODEL_WIZARD_BITMAP);
			// WINDOW TITLE
			Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_WIZARD_TITLEBAR_TEXT);
			
			// LOAD IN THE ACTUAL PAGES
			WelcomePage = new WelcomePage(WelcomeCompletionPanel);
			CompletionPage = new CompletionPage(WelcomeCompletionPanel);
			
			// Each step page is given its id and passed to SupportClass.PutElement for m_pages, so
			// a page's PreviousPage must match one of these ids.
			SupportClass.PutElement(m_pages, SELECT_TYPE_PAGE, new SelectType(InteriorPanel));
			SupportClass.PutElement(m_pages, SELECT_FILE_PAGE, new SelectFile(InteriorPanel));
			SupportClass.PutElement(m_pages, SELECT_DATABASE_PAGE, new SelectDatabase(InteriorPanel));
			SupportClass.PutElement(m_pages, SELECT_SCHEMA_PAGE, new SelectSchema(InteriorPanel));
			SupportClass.PutElement(m_pages, SELECT_OPTIONS_PAGE, new SelectOptions(InteriorPanel));
			SupportClass.PutElement(m_pages, PROGRESS_BAR_PAGE, new ProgressBar(InteriorPanel));
			
			// initialize runs last, only after the welcome page, the completion page and all six
			// step pages exist.
			initialize();
		}
	}
}
