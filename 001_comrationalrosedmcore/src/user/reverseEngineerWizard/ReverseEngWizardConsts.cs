namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	/// <summary>
	/// The reverse engineering wizard's page IDs by role, as REWizardSheet files the pages: the
	/// database (component) choice, the schema choice, the options, then the run itself.
	/// </summary>
	public class ReverseEngWizardConsts
	{
		public const int SELECT_COMPONENT_AND_DATABASE_PAGE = REWizardSheet.SELECT_DATABASE_PAGE;
		public const int SELECT_SCHEMA_PAGE = REWizardSheet.SELECT_SCHEMA_PAGE;
		public const int SELECT_OPTIONS_PAGE = REWizardSheet.SELECT_OPTIONS_PAGE;
		/// <summary> The page after the options: the progress of the run.
		/// </summary>
		public const int SELECT_COLUMNS_PAGE = REWizardSheet.PROGRESS_BAR_PAGE;
	}
}
