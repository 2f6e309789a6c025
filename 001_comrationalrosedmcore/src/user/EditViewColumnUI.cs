/*
 * Shows a view column specification sheet for a view column interaction, then nulls the inherited
 * sheet field and returns 0x2.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.viewColumn;

namespace com.rational.rose.dm.core.user
{
	public class EditViewColumnUI:AbstractUI, IDataModelerUserInterface
	{
		public EditViewColumnUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// A wrong interactor type throws here and is caught without output.
				m_propertySheet = new ViewColumnSpecificationSheet((IViewColumnInteraction) interactor, parentWindowHandle, isReadOnly);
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
