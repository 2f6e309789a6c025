/*
 * Shows a package specification sheet for a package interaction under the given parent window,
 * then clears the sheet field and returns 0x2.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.subPackage;

namespace com.rational.rose.dm.core.user
{
	public class EditPackageUI:AbstractUI, IDataModelerUserInterface
	{
		public EditPackageUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// The sheet is built from the interactor and window handle only; isReadOnly is not
				// passed to it.
				m_propertySheet = new PackageSpecificationSheet((IPackageInteraction) interactor, parentWindowHandle);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}

			m_propertySheet = null;
			return 0x2;
		}
	} //end EditPackageUI
}
