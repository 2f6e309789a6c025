/*
 * Builds the General tab for a view by stacking elements top to bottom: a name field with a
 * schema-name element beside it, then a shortened-name field, a check option, a distinct element
 * and a comment. Each row's Y is the previous element's height plus the spacing plus a delta. The
 * page height follows the tab control. The title is set and the page is added to the tab control
 * only after every element is in place. The help topic id is returned to the base class.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.user.shared.entityAttributes;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary>
	/// Summary description for GeneralPage.
	/// </summary>
	public class GeneralPage : PropertyPage, LocalizedResourcesConsts
	{
		private static int HELP_TOPIC_ID = 332;

		public GeneralPage(TabControl theTabControl, IViewInteraction interactor)
		{
			ResourceLoader resourceLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			// A tab control 300 high with the default delta of 24 gives a page 276 high.
			this.Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			Point top_left = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING));
			Name name = new Name(this, top_left, resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_VIEWNAME_SIZE_X, 37), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_VIEWNAME_SIZE_Y, 164));
			base.addGUIElement(name);
			// The schema element shares the name row's Y and is shifted right; with the defaults
			// its X is 5 + 285 = 290.
			Point schemaOffset = new Point(top_left.X + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_SCHEMAPOS_OFFSET_X, PageConsts_Fields.SCHEMA_ELEMENT_OFFSET_X), top_left.Y);
			base.addGUIElement(new SchemaName(this, schemaOffset));
			// Only the name's height moves the cursor, so the schema element must fit within the
			// name row. With the defaults the next row starts at 5 + name.Height + 5 + 2.
			top_left.Y += name.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING_DELTA, 2);
			com.rational.rose.dm.core.user.shared.elementAttributes.ShortenName shorten = new com.rational.rose.dm.core.user.shared.elementAttributes.ShortenName(this, top_left, resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_SQLNAME_LEFT, 72), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_SQLNAME_WIDTH, 202));
			base.addGUIElement(shorten);
			top_left.Y += shorten.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING_DELTA, 2);
			// This is the only element on the page that is built with the interactor.
			CheckOption convertView = new CheckOption(this, interactor, top_left);
			base.addGUIElement(convertView);
			top_left.Y += convertView.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING_DELTA, 2);
			Distinct distinct = new Distinct(this, top_left);
			base.addGUIElement(distinct);
			top_left.Y += distinct.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_GENLPAGE_ELEMENT_SPACING_DELTA, 2);
			// The comment is placed last, and its height is not read because nothing follows it.
			base.addGUIElement(new Comment(this, top_left));
			Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			theTabControl.Controls.AddRange(new Control[]{this});
		}

	    protected internal override int queryHelpTopicID()
	    {
	        return HELP_TOPIC_ID;
	    }

		private struct PageConsts_Fields
		{
			public static readonly int ELEMENT_SPACING = 5;
			/// <summary>
			/// Default horizontal distance from the name field to the schema element.
			/// </summary>
			public static readonly int SCHEMA_ELEMENT_OFFSET_X = 285;
		}
	}
}
