/*
 * Runs the forward engineering wizard through displayWizard, while display opens nothing and just
 * returns 0x2.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.forwardEngineerWizard;

namespace com.rational.rose.dm.core.user
{
	public class ForwardEngineerUI:AbstractUI, IDataModelerWizardUserInterface, IDataModelerUserInterface
	{
		public ForwardEngineerUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			return 0x2;
		}

		public virtual int displayWizard(IWizardInteraction interactor, int parentWindowHandle)
		{
			try
			{
				 // The wizard sheet is held in a local variable rather than in m_propertySheet, so
				 // the field is only nulled after it. Any exception is caught without output.
				 FEWizardSheet propSheet = new FEWizardSheet((IForwardEngWizardInteraction) interactor, parentWindowHandle);

				 propSheet.display();
			}
			catch (System.Exception)
			{
			}

			 m_propertySheet = null;

			 return 0x2;
		}
	}
}
