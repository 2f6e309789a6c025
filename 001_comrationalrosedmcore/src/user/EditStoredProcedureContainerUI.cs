/*
 * Shows a stored procedure container specification sheet for the matching interaction type with
 * the given parent window and read-only flag, then clears the sheet field and returns 0x2.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.storedProcedureContainer;

namespace com.rational.rose.dm.core.user
{
	public class EditStoredProcedureContainerUI:AbstractUI, IDataModelerUserInterface
	{
		public EditStoredProcedureContainerUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// Any exception here, including one from a wrong interactor type, is caught
				// without being reported.
				m_propertySheet = new StoredProcedureContainerSpecificationSheet((IStoredProcedureContainerInteraction) interactor, parentWindowHandle, isReadOnly);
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
