/*
 * Opens the schema specification dialog. The base sheet is built with a fixed default size, the
 * parent window handle, the schema interactor and the read-only flag. Then the title, the icon and
 * the single General page are set up. The title is the localized format string with the schema
 * name substituted, and it is rebuilt on each call to updateTitleBarText.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.schema
{
	/// <summary>
	/// Schema specification dialog with its General page: the schema's database and comment.
	/// </summary>
	public class SchemaSpecificationSheet : PropertySheet
	{
		public SchemaSpecificationSheet(ISchemaInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(SchemaSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_X, SchemaSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			updateTitleBarText();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			Icon = loader.queryIcon(LocalizedResourcesConsts_Fields.SCHEMA_SPECIFICATION_FORM_ICON);
			
			// m_theTabControl comes from the base sheet, so the page can only be created after the
			// base constructor has run.
			addPropertyPage(new GeneralPage(m_theTabControl));
		}
		
		protected internal override void  updateTitleBarText()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String value = loader.queryString(LocalizedResourcesConsts_Fields.SCHEMA_SPECIFICATION_TITLEBAR_TEXT);
			// The name fills the format's {0} placeholder. For example, a format of "Schema {0}"
			// and the name SALES give "Schema SALES". A null name becomes an empty string through
			// the StringBuilder.
			Text = String.Format(value, new StringBuilder(m_interactor.Name).ToString());
		}
		
		private struct SchemaSpecificationSheetConsts_Fields
		{
			/// <summary>
			/// Initial dialog size in pixels, passed to the base sheet: 344 wide, 431 high.
			/// </summary>
			public static readonly int DEFAULT_FORM_SIZE_X = 344;
			public static readonly int DEFAULT_FORM_SIZE_Y = 431;
		}
	}
}
