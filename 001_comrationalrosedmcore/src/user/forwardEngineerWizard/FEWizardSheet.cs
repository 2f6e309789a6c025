using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using Bitmap  = System.Drawing.Bitmap;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.forwardEngineerWizard
{
	/// <summary>
	/// Wizard sheet for forward engineer wizard
	/// </summary>
	public class FEWizardSheet : WizardSheet 
	{	
	    /// <summary>
		/// The id of the page which allows the user to select options
		/// </summary>
		public const int SELECT_OPTIONS_PAGE = 1;

	    /// <summary>
		/// The id of the page which allows the user to select the database and file for the forward eng.
		/// </summary>
		public const int SELECT_DATABASE_AND_FILE_PAGE = 2;

	    /// <summary>
		/// The page containing the progress bar to inform the user that forward engineering is in process
		/// </summary>
		public const int PROGRESS_BAR_PAGE = 3;

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="interactor">The interactor used by this page </param>
        /// <param name="parentWindowHandle">Handle of the parent window</param>
        public FEWizardSheet(IWizardInteraction interactor, int parentWindowHandle) 
			: base(interactor, parentWindowHandle)
	    {
	        //Initialize icon, wizard title text, the pages
	        WizardIcon = GUIResources.queryGUIResources().queryResourceLoader().queryBitmap( LocalizedResourcesConsts_Fields.MODEL_TO_DATABASE_WIZARD_BITMAP );
	        // WizardIcon and Text are both set first because the later initialize call depends on
	        // them being set.
	        Text = GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.FE_WIZARD_TITLEBAR_TEXT );
	        // The welcome and completion pages share WelcomeCompletionPanel. Every numbered page
	        // below adds its controls to the shared InteriorPanel instead.
	        WelcomePage = new WelcomePage( WelcomeCompletionPanel );
	        CompletionPage = new CompletionPage( WelcomeCompletionPanel );
            // Pages are keyed by the id constants. ProgressBar.PreviousPage returns
            // SELECT_DATABASE_AND_FILE_PAGE, so these keys must match the ids the pages return.
            SupportClass.PutElement( m_pages, SELECT_OPTIONS_PAGE, new SelectOptions( InteriorPanel ) );
            SupportClass.PutElement( m_pages, SELECT_DATABASE_AND_FILE_PAGE, new SelectDatabaseAndFile( InteriorPanel ) );
            SupportClass.PutElement( m_pages, PROGRESS_BAR_PAGE, new ProgressBar( InteriorPanel ) );

	        //Must call this after the icon and text are set    
            initialize();
	    }
	}
}
