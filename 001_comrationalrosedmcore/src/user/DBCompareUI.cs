using System;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.dbCompareWizard;

namespace com.rational.rose.dm.core.user
{
	
	/// <summary> DBCompareUI
	/// Class for displaying a DBCompare wizard sheet
	/// </summary>
	
	public class DBCompareUI:AbstractUI, IDataModelerWizardUserInterface
	{
		
		///<summary> Not used for this wizard; returns immediately</summary>
		///<param name = "interactor">ICompareAndSyncDMAndDatbaseWizardInteraction interactor used in wizard</param>
		///<param name = "parentWindowHandle">Top-level window where the wizard sheet should appear it's child of</param>

		override public int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			// Always returns 2 without showing anything; the wizard is shown only through
			// displayWizard.
			return 2;
		}
		
		///<summary> Displays the compare wizard</summary>
		///<param name = "interactor">The interactor used in the wizard</param>
		///<param name = "parentWindowHandle">Value used as parent/owner window for the wizard</param>

		public virtual int displayWizard(IWizardInteraction interactor, int parentWindowHandle)
		{
			// Any exception from building or showing the wizard is swallowed, and 2 is still
			// returned.
			try
			{
				DBCompareWizardSheet wizardSheet = new DBCompareWizardSheet((ICompareAndSyncDMAndDatabaseWizardInteraction) interactor, parentWindowHandle);
				wizardSheet.display();
			}
			catch (System.Exception)
			{
			}
			return 2;
		}
	}
}
