/*
 * Shows a view trigger specification sheet, passing on the read-only flag, and returns 0x2 after
 * clearing the sheet field.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.viewTrigger;

namespace com.rational.rose.dm.core.user
{
	public class EditViewTriggerUI:AbstractUI, IDataModelerUserInterface
	{
		public EditViewTriggerUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// This takes a trigger interaction, the same type EditTriggerUI casts to, and
				// wraps it in a view trigger sheet.
				m_propertySheet = new ViewTriggerSpecificationSheet((ITriggerInteraction) interactor, parentWindowHandle, isReadOnly);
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
