/*
 * Shows a table specification sheet for a table interaction with the given parent window and
 * read-only flag, then clears the sheet field and returns 0x2.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.table;

namespace com.rational.rose.dm.core.user
{
	public class EditTableUI:AbstractUI, IDataModelerUserInterface
	{
		public EditTableUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new TableSpecificationSheet((ITableInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception e)
			{
				// A failure is written as a stack trace to standard error; the method still clears
				// the field and returns 0x2.
				SupportClass.WriteStackTrace(e, System.Console.Error);
			}

			m_propertySheet = null;

			return 0x2;
		}
	}
}
