using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.reverseEngineerWizard;

namespace com.rational.rose.dm.core.user
{	
	
	public class ReverseEngineerUI : AbstractUI, IDataModelerWizardUserInterface
	{	
		/// <summary> Constructs new ReverseEngineer and initializes its memberd
		///
		/// </summary>
		public ReverseEngineerUI() : base()
		{
		}
		
		/// <summary>  Not used here -- see displayWizard (below).
		///
		/// </summary>
		/// <param name="interactor">interaction to receive user commands
		///
		/// </param>
		/// <param name="parentWindowHandle">handle of the parent window
		/// that this user interface is associated with
		///
		/// </param>
		/// <param name="isReadOnly">whether the display should be read-only
		/// (no editing)
		///
		/// </param>
		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			// Always 2 (cancel); this UI is used only through displayWizard.
			return 2;
		}

		/// <summary> Specifies the data modeler user interface to use for receiving
		/// the wizard selection and displaying the wizard.
		///
		/// </summary>
		/// <param name="interactor">an instance of the class
		/// that implements IReverseEngWizardInteraction
		/// to get the correct information out of the
		/// wizard.
		///
		/// </param>
		/// <param name="parentWindowHandle">win32 handle to the parent window, used for dialog boxes.
		///
		/// </param>
		public virtual int displayWizard(IWizardInteraction interactor, int parentWindowHandle)
		{
			try
			{
				// The interactor must implement IReverseEngWizardInteraction; otherwise the cast
				// throws and is swallowed below.
				REWizardSheet wiz = new REWizardSheet((IReverseEngWizardInteraction) interactor, parentWindowHandle);		
				wiz.display();
			}
			catch (System.Exception)
			{
				// failed to create or destroy wizard
			}
			// The inherited sheet reference is cleared after every call, so no sheet outlives a
			// single display.
			m_propertySheet = null; // we don't support one-time edit per interactor like native
			// Always returns 2 (cancel); any failure inside the wizard gives the same value as a
			// normal close.
			return 2;
		}
	}
}
