/*
 * Shows a stored procedure specification sheet for a stored procedure interaction, clears the
 * sheet field afterwards and returns 0x2 even when creating or showing the sheet threw.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.storedProcedure;

namespace com.rational.rose.dm.core.user
{
	public class EditStoredProcedureUI:AbstractUI, IDataModelerUserInterface
	{
		public EditStoredProcedureUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new StoredProcedureSpecificationSheet((IStoredProcedureInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}

			// The field is nulled on both the normal path and the caught path.
			m_propertySheet = null;

			return 0x2;
		}
	}
}
