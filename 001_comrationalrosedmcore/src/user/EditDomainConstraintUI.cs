/*
 * Shows a domain constraint specification sheet for the interactor, which must be a check
 * constraint interaction, then drops the sheet reference and returns 0x2.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.domainConstraint;

namespace com.rational.rose.dm.core.user
{
	public class EditDomainConstraintUI:AbstractUI, IDataModelerUserInterface
	{
		public EditDomainConstraintUI() : base()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new DomainConstraintSpecificationSheet((ICheckConstraintInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}

			// The field is cleared after display() returns or fails, so the inherited field does
			// not keep a sheet between calls.
			m_propertySheet = null;

			return 0x2;
		}
	} //end EditDomainConstraintUI
}
