/*
 * Shows a schema specification sheet for a schema interaction. The inherited sheet field holds the
 * sheet only while display() runs and is nulled afterwards, and then 0x2 is returned.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.schema;

namespace com.rational.rose.dm.core.user
{
	public class EditSchemaUI:AbstractUI, IDataModelerUserInterface
	{
		public EditSchemaUI()
		{ }

		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				m_propertySheet = new SchemaSpecificationSheet((ISchemaInteraction) interactor, parentWindowHandle, isReadOnly);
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
