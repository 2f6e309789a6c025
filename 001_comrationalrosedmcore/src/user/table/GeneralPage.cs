/*
 * Builds the General tab of a table's property dialog. The constructor sizes the page from the tab
 * control and stacks the name, short name, mapped-from and comment elements down the page. The
 * schema name sits beside the name, and a tablespace element is added only when the database
 * supports tablespaces. Each element is registered through addGUIElement, and the page adds itself
 * to the tab control only after it is filled.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.shared.entityAttributes;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.user.foundation;


namespace com.rational.rose.dm.core.user.table{
	/// <summary>
	/// This class contains an SchemaName which takes up the top row,
	/// a Name and ShortName side by side, and a Comment box spanning the rest
	/// of the tab.
	/// </summary>
	public class GeneralPage : PropertyPage, LocalizedResourcesConsts{
		/// <summary>
		/// Every size, offset and spacing is read from the resource loader, and the literal is the
		/// fallback, so localized resources can move the layout without code changes.
		/// </summary>
		public GeneralPage(TabControl theTabControl, ITableInteraction interactor) {
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			Width = theTabControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			
			// Both coordinates read the same spacing value, so with the default of 5 the first
			// element sits at (5, 5).
			Point position = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_ELEMENT_SPACING, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_ELEMENT_SPACING, 5));

			Name entityName = new Name(this, position, resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_TABLNAME_SIZE_X, 72), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_TABLNAME_SIZE_Y, 202));
			addGUIElement(entityName);

			// The schema name shares the name's row and is shifted right; with the defaults its X
			// is 5 + 285 = 290.
			Point schemaNamePosition = new Point(position.X + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_SCHEMA_ELEMENT_OFFSET_X, 285), position.Y);
			addGUIElement(new SchemaName(this, schemaNamePosition));

			// Point is a value type, so elements built earlier keep the position they were given;
			// only the elements created after this line see the larger Y.
			position.Y += entityName.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_ELEMENT_SPACING, 5);
			ShortenName shortName = new ShortenName(this, position, resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_TABLNAME_SIZE_X, 72), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_TABLNAME_SIZE_Y, 202));
			addGUIElement(shortName);
			position.Y += shortName.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_ELEMENT_SPACING, 5);
			MappedFrom mappedFrom = new MappedFrom(this, position);
			addGUIElement(mappedFrom);
			position.Y += mappedFrom.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_ELEMENT_SPACING, 5);
			
			// When tablespaces are not supported, Y is not advanced, so the comment element takes
			// the tablespace's slot.
			if(interactor.Schema.Database.querySupportsTableSpaces()) {
				Tablespace tablespace = new Tablespace(this, position);
				addGUIElement(tablespace);
				position.Y += tablespace.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_ELEMENT_SPACING, 5);
			}
			addGUIElement(new com.rational.rose.dm.core.user.shared.elementAttributes.Comment(this, position));

			Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			// The page joins the tab control only after its elements and title are set.
			theTabControl.Controls.AddRange(new Control[] {this});
		}

		/// <summary>
		/// Get the page help topic.
		/// </summary>
		/// <returns>The help topic for this page</returns>
		protected internal override int queryHelpTopicID() {
			return HELP_TOPIC_ID;
		}

		#region PageConsts
		private struct PageConsts_Fields {
			public const int ELEMENT_SPACING = 5;
			public const int SCHEMA_ELEMENT_OFFSET_X = 285;
			public const int TABLE_GENLPAGE_WIDTH_DELTA = 10;
			public const int TABLE_GENLPAGE_HEIGHT_DELTA = 24;
		}
		#endregion
    
		#region Context-sensitive help
		/// <summary>
		/// Static, so every GeneralPage reports the same help topic through queryHelpTopicID.
		/// </summary>
		private static int HELP_TOPIC_ID = 301;
		#endregion
	}
}
