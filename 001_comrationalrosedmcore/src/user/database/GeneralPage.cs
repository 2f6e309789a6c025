/*
 * Builds the database General tab. Sized from the tab control, it adds the target DBMS element and
 * a comment element below it, then adds itself to the tab control.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.database
{
	/// <summary>
	/// The database's General page: its target DBMS and its comment.
	/// </summary>
	internal class GeneralPage : PropertyPage
	{
		/// <summary>
		/// The comment starts at (5, 102), leaving room for the target element above it.
		/// </summary>
		private struct PageConsts_Fields
		{
			public const int COMMENT_LOC_X = 5;
			public const int COMMENT_LOC_Y = 102;
		}
		
		/// <summary>
		/// Returned by queryHelpTopicID as this tab's help topic, 315.
		/// </summary>
		private static int HELP_TOPIC_ID = 315;
		
		public GeneralPage(TabControl theTabControl)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// The resource deltas have 10 and 24 as fallback values, as on the column pages.
			Width = theTabControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			addGUIElement(new TargetName(this));
			addGUIElement(new Comment(this, new Point(PageConsts_Fields.COMMENT_LOC_X, PageConsts_Fields.COMMENT_LOC_Y)));
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			theTabControl.Controls.AddRange(new Control[]{this});
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
	}
}
