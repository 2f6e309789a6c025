using WizardSheet = com.rational.rose.dm.core.user.foundation.WizardSheet;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
	/// <summary>
	/// The compare wizard's page IDs by their role in the walk, as DBCompareWizardSheet files the
	/// pages: welcome, choice of the comparison type, the comparison with its differences, the
	/// synchronization options, then the synchronization (change summary, DDL destination,
	/// progress) and the finish.
	/// </summary>
	public class DBCompareWizardPageTypes
	{
		public const int WELCOME_PAGE = WizardSheet.WELCOME_PAGE;
		public const int CONFIG_TYPE_PAGE = DBCompareWizardSheet.SELECT_TYPE_PAGE;
		public const int DIFFERENCES_PAGE = DBCompareWizardSheet.PROGRESS_BAR_PAGE;
		public const int SYNC_OPTIONS_PAGE = DBCompareWizardSheet.SYNC_OPTIONS_PAGE;
		/// <summary> The synchronization starts with the change summary, which goes back to the
		/// synchronization options and on to the DDL destination or the progress page.
		/// </summary>
		public const int SYNC_PROGRESSBAR_PAGE = DBCompareWizardSheet.CHANGE_SUMMARY_PAGE;
		public const int FINISH_PAGE = WizardSheet.COMPLETION_PAGE;
	}
}
