/*
 * Shows a tablespace specification sheet for a tablespace interaction, passing the parent window
 * handle and read-only flag.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.tablespace;

namespace com.rational.rose.dm.core.user
{
	public class EditTablespaceUI:AbstractUI, IDataModelerUserInterface
	{
		public EditTablespaceUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new TablespaceSpecificationSheet((ITablespaceInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception e)
			{
				// Any exception from the cast, the construction or display() is written with its
				// stack trace to standard error, after which the field is cleared and 0x2 is
				// returned.
				SupportClass.WriteStackTrace(e, System.Console.Error);
			}

			m_propertySheet = null;

			return 0x2;
		}
	}
}
