/*
 * Shows a view specification sheet for a view interaction with the given parent window and
 * read-only flag. A failure is caught without output, the sheet field is cleared and 0x2 is
 * returned.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.view;

namespace com.rational.rose.dm.core.user
{
	public class EditViewUI:AbstractUI, IDataModelerUserInterface
	{
		public EditViewUI()
		{}

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new ViewSpecificationSheet((IViewInteraction) interactor, parentWindowHandle, isReadOnly);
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
