/*
 * Shows a trigger specification sheet for a trigger interaction with the given parent window and
 * read-only flag. Exceptions are caught without output, and 0x2 is returned after the sheet field
 * is cleared.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.trigger;

namespace com.rational.rose.dm.core.user
{
	public class EditTriggerUI:AbstractUI, IDataModelerUserInterface
	{
		public EditTriggerUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new TriggerSpecificationSheet((ITriggerInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}

			m_propertySheet = null;

			return 0x2;
		}
	}
}
