/*
 * Shows a database specification sheet built from the interactor, the parent window handle and the
 * read-only flag, then clears the sheet field and returns 0x2 on every path.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.database;

namespace com.rational.rose.dm.core.user
{
	public class EditDatabaseUI:AbstractUI, IDataModelerUserInterface
	{
		public EditDatabaseUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// An interactor that is not a database interaction fails this cast inside the try.
				m_propertySheet = new DatabaseSpecificationSheet((IDatabaseInteraction) interactor, parentWindowHandle, isReadOnly);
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
