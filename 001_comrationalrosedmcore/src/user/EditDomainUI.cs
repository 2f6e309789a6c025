/*
 * Shows a domain specification sheet for a domain interaction with the given parent window and
 * read-only flag. Any exception is caught without output, the sheet field is cleared and 0x2 is
 * returned.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.domain;

namespace com.rational.rose.dm.core.user
{
	public class EditDomainUI:AbstractUI, IDataModelerUserInterface
	{
		public EditDomainUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new DomainSpecificationSheet((IDomainInteraction) interactor, parentWindowHandle, isReadOnly);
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
