using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.modelCompareWizard;

namespace com.rational.rose.dm.core.user
{	
	public class ModelCompareUI : AbstractUI, IDataModelerWizardUserInterface
	{
		/// <summary> Constructs new ModelCompareUI and initializes its memberd
		///
		/// </summary>
		public ModelCompareUI() : base()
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
			// Always 2 (cancel); this UI is driven only through displayWizard.
			return 2;
		}

		/// <summary> Specifies the data modeler user interface to use for receiving
		/// the wizard selection and displaying the wizard.
		///
		/// </summary>
		/// <param name="interactor">an instance of the class
		/// that implements ICompareDMAndOMWizardInteraction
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
				// A cast failure, a construction failure or an exception thrown while the wizard
				// is showing is swallowed here.
				ModelCompareWizardSheet wiz = new ModelCompareWizardSheet((ICompareDMAndOMWizardInteraction) interactor, parentWindowHandle);
				wiz.display();
			}
			catch (System.Exception)
			{
				//failed to create or destroy wizard
			}
			// Always returns 2 (cancel), whatever the wizard does, so callers cannot learn the
			// outcome from this value. Results come back through the interactor.
			return 2;
		}
	}
}
