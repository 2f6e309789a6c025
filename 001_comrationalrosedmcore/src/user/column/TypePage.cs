/*
 * Builds the column Type tab. It sizes itself from the tab control, places one element at the top
 * left depending on whether the column is computed, and adds itself to the tab control's controls.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.column
{
	using System.Drawing;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util.resources;

	/// <summary>
	/// The column's type: for a computed column its expression, for any other column its domain,
	/// data type, length, precision and scale, key, null, identity and default value settings.
	/// </summary>
	public class TypePage : PropertyPage
	{
		private struct PageConsts_Fields
		{
			public static readonly int ELEMENT_SPACING = 5;
		}

		private readonly static int HELP_TOPIC_ID = 318;

		public TypePage(TabControl theTabControl, IColumnInteraction interactor) : base()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			// The page is the tab control's size less deltas from the resources, with 10 and 24
			// passed as the fallback values.
			this.Width = theTabControl.Width - loader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			this.Height = theTabControl.Height - loader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			// Both possible elements start 5 pixels in from the left and the top.
			Point position = new Point(PageConsts_Fields.ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING);
			// ColumnType is a bit set: a value with the computedColumn bit set, even alongside
			// other bits, gets the expression element. Only the data element receives the
			// interactor here.
			if ((interactor.ColumnType & ColumnType_Fields.computedColumn) != 0)
				addGUIElement(new ComputedColumn(this, position));
			else
				addGUIElement(new DataColumn(this, position, interactor));
			this.Text = loader.queryString(LocalizedResourcesConsts_Fields.COLUMN_TYPE_TAB_TEXT);
			// The page adds itself here rather than leaving it to the sheet, so constructing the
			// page is enough to make it a tab.
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
		}

		/// <summary>
		/// Returns 318, the help topic for this tab.
		/// </summary>
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
	}
}
