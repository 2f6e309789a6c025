/*
 * Shows a domain package specification sheet for a domain package interaction, passing on the
 * read-only flag.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.domainPackage;

namespace com.rational.rose.dm.core.user
{
	public class EditDomainPackageUI: AbstractUI, IDataModelerUserInterface
	{
		public EditDomainPackageUI() : base()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new DomainPackageSpecificationSheet((IDomainPackageInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}

			m_propertySheet = null;
			// The same 0x2 is returned whether the sheet was shown or an exception was caught.
			return 0x2;
		}
	} //end EditDomainPackageUI
}
