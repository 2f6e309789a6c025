/*
 * Builds the specification dialog for a stored procedure container. The base PropertySheet is
 * created at the size held in the constants below, with the given parent handle, interactor and
 * read-only flag. The constructor then sets the title from the interactor's name, loads the icon
 * and adds one General page. updateTitleBarText overrides the base hook, and it formats a
 * localized title pattern with the container's current name.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedureContainer
{
	/// <summary>
	/// Stored procedure container (package) specification dialog with its General page.
	/// </summary>
	public class StoredProcedureContainerSpecificationSheet : PropertySheet
	{
		public StoredProcedureContainerSpecificationSheet(IStoredProcedureContainerInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(StoredProcedureContainerSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_X, StoredProcedureContainerSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			updateTitleBarText();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			Icon = loader.queryIcon(LocalizedResourcesConsts_Fields.SCHEMA_SPECIFICATION_FORM_ICON);
			
			// The General page is built on m_theTabControl, the base sheet's tab control, and is
			// given the same interactor as the sheet.
			addPropertyPage(new GeneralPage(m_theTabControl, interactor));
		}
		
		protected internal override void  updateTitleBarText()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String value = loader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_CONTAINER_SPECIFICATION_TITLEBAR_TEXT);
			// String.Format fills the pattern's placeholders with the name; a pattern with no
			// placeholder comes back unchanged.
			Text = String.Format(value, new StringBuilder(m_interactor.Name).ToString());
		}
		
		/// <summary>
		/// Form size in pixels handed to the base constructor: 344 wide and 431 high, the same as
		/// the package sheet.
		/// </summary>
		private struct StoredProcedureContainerSpecificationSheetConsts_Fields
		{
			public static readonly int DEFAULT_FORM_SIZE_X = 344;
			public static readonly int DEFAULT_FORM_SIZE_Y = 431;
		}
	}
}
