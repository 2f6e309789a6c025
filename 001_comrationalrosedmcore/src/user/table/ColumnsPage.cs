using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
	/// <summary> ColumnsPage
	/// A type extending PropertyPage that presents the actual GUI elements that show up in the
	/// second tab page for a table when it's being editted.
	/// </summary>
	public class ColumnsPage : com.rational.rose.dm.core.user.foundation.PropertyPage
	{
		private static int HELP_TOPIC_ID = 302;
		
		/// <summary> ColumnsPage
		/// Constructor.
		/// </summary>
		public ColumnsPage(System.Windows.Forms.TabControl theTabControl)
		{
			// The page adds itself to the tab control before its title and column viewer are set.
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COLUMNS_TAB_TEXT);
			addGUIElement(new ColumnSummaryViewer(this));
		}
		/// <summary> queryHelpTopicID
		/// Called to ask what the help topic for this page is.
		/// </summary>
		protected internal override int queryHelpTopicID()
		{
			// Fixed help topic number for the columns page, returned to every caller.
			return HELP_TOPIC_ID;
		}

		static ColumnsPage()
		{
			HELP_TOPIC_ID = 302;
		}
	}
}
