/*
 * Builds the column editor's general tab. It sizes itself from its tab control, then creates the
 * ColumnName, ShortenName, TableName, MappedFrom and GeneralComment elements, most at positions
 * read through the resource loader, and registers each through addGUIElement. It then sets its
 * caption and adds itself to the tab control. The elements are created while the page is still
 * detached, so MappedFrom, which reads the page width, sees the width the page has before the tab
 * control lays it out.
 */
namespace com.rational.rose.dm.core.user.column
{
	using System.Drawing;
	
	using System.Windows.Forms;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.core.user.shared.elementAttributes;
	using com.rational.rose.dm.util;
	using com.rational.rose.dm.util.resources;
	
    public class GeneralPage : PropertyPage, LocalizedResourcesConsts
	{
		public GeneralPage(System.Windows.Forms.TabControl theTabControl) : base()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			// The page is shorter than its tab control by a resource-supplied delta: a 300-pixel
			// tab control with a delta of 24 gives a 276-pixel page.
			this.Height = theTabControl.Height - loader.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_GENPAGE_HEIGHT_DELTA, 24);
			addGUIElement(new ColumnName(this));

			System.Drawing.Point position = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_SQLNAME_LOC_X, 5), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_SQLNAME_LOC_Y, 28));
			ShortenName shortenName = new ShortenName(this, position, loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_SQLNAME_LEFT, 77), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_SQLNAME_WIDTH, 202));
			addGUIElement(shortenName);

			addGUIElement(new TableName(this, new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_TABLE_LOC_X, 185), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_TABLE_LOC_Y, 5))));
			addGUIElement(new MappedFrom(this));
			addGUIElement(new GeneralComment(this, new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_COMMENT_LOC_X, 5), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GEN_PAGE_COMMENT_LOC_Y, 59))));
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);

			// Adding the page last puts it on the tab control with all its elements already in
			// place.
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
		}
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		private struct PageConsts_Fields
		{
			public static readonly int ELEMENT_SPACING = 5;
			public static readonly int SCHEMA_ELEMENT_OFFSET_X = 285;
		}
        private readonly static int HELP_TOPIC_ID = 308;
	}
}
