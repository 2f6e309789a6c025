/*
 * Shows a relationship specification sheet for a relationship interaction, passing the parent
 * window handle and read-only flag. It returns 0x2 after clearing the sheet field.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.relationship;

namespace com.rational.rose.dm.core.user
{
	public class EditRelationshipUI:AbstractUI, IDataModelerUserInterface
	{
		public EditRelationshipUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// A failed cast or sheet construction leaves the field unassigned, and the
				// exception is caught with no output.
				m_propertySheet = new RelationshipSpecificationSheet((IRelationshipInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}

			m_propertySheet = null;
			return 0x2;
		}
	} //end EditRelationshipUI
}
