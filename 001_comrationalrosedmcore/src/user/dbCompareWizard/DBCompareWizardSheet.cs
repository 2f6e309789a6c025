/*
 * Builds a database-compare wizard: the constructor sets the icon and title from localized
 * resources, puts the welcome and completion pages on one panel and nine interior pages on
 * another, and registers each interior page in the inherited page table. The base sheet moves
 * between pages by looking up their next and previous IDs there.
 */
using GUIResources = com.rational.rose.dm.core.user.GUIResources;
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
using WizardSheet = com.rational.rose.dm.core.user.foundation.WizardSheet;
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
	public class DBCompareWizardSheet:WizardSheet
	{
		/// <summary>
		/// Each page ID must equal the literal key its page is stored under below, because
		/// navigation looks pages up in m_pages by these numbers.
		/// </summary>
		public const int SELECT_TYPE_PAGE = 1;
		public const int SELECT_FILE_PAGE = 2;
		public const int SELECT_DATABASE_PAGE = 3;
		public const int SELECT_OPTIONS_PAGE = 4;
		public const int PROGRESS_BAR_PAGE = 5;
		public const int CHANGE_SUMMARY_PAGE = 6;
		public const int SELECT_DATABASE_AND_FILE_PAGE = 7;
		public const int SYNC_PROGRESS_BAR_PAGE = 8;
		public const int SYNC_OPTIONS_PAGE = 9;
		public DBCompareWizardSheet(IWizardInteraction interactor, int parentWindowHandle):base(interactor, parentWindowHandle)
		{
			WizardIcon = GUIResources.queryGUIResources().queryResourceLoader().queryBitmap(LocalizedResourcesConsts_Fields.DB_COMPARE_BITMAP);
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_TITLEBAR_TEXT);
			this.WelcomePage = new WelcomePage(WelcomeCompletionPanel);
			this.CompletionPage = new CompletionPage(WelcomeCompletionPanel);		
			SupportClass.PutElement(m_pages, 1, new SelectType(InteriorPanel));
			SupportClass.PutElement(m_pages, 2, new SelectFile(InteriorPanel));
			SupportClass.PutElement(m_pages, 3, new SelectDatabase(InteriorPanel));
			SupportClass.PutElement(m_pages, 4, new SelectOptions(InteriorPanel));
			SupportClass.PutElement(m_pages, 5, new ProgressBar(InteriorPanel));
			SupportClass.PutElement(m_pages, 6, new ChangeSummary(InteriorPanel));
			SupportClass.PutElement(m_pages, 7, new SelectDatabaseAndFile(InteriorPanel));
			SupportClass.PutElement(m_pages, 8, new SyncProgressBar(InteriorPanel));
			SupportClass.PutElement(m_pages, 9, new SyncOptions(InteriorPanel));

			// This must come last because it shows the welcome page, which has to be assigned
			// already.
			initialize();
		}
	}
}
