/*
 * Builds the "From" tab page, adds it to the tab control, and stacks two elements on it: a From
 * element at the top left, and a WhereClause below it. The where clause's Y comes from the From
 * element's reported height plus the spacing and a delta. Both elements are registered with the
 * base page, and the help topic id is handed back to the base class on request.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{

	/// <summary>
	/// Summary description for FromPage.
	/// </summary>
	public class FromPage : PropertyPage
	{
		/// <summary>
		/// Fixed page height; it is public, so other code can size space for this page.
		/// </summary>
		public static int FROM_PAGE_HEIGHT = 220;
		private static int HELP_TOPIC_ID = 331;
		
		public FromPage(TabControl theTabControl, IViewInteraction interactor)
		{
			this.Height = FROM_PAGE_HEIGHT;
			theTabControl.Controls.AddRange(new Control[]{this});
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			TabIndex = 0;
			this.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FROM_TAB_TEXT);
			// Both coordinates use the same spacing resource, so the defaults put the From element
			// at (5, 5).
			Point top_left = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROMPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROMPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING));
			From from = new From(this, top_left, interactor);
			base.addGUIElement(from);
			// With the defaults this gives 5 + 170 + 5 + 2 = 182, where 170 is the group box
			// height that From reports.
			top_left.Y += from.Height + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROMPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROMPAGE_ELEMENT_SPACING_DELTA, 2);
			WhereClause whereClause = new WhereClause(this, top_left);
			base.addGUIElement(whereClause);
		}
		static FromPage()
		{
		}

	    protected internal override int queryHelpTopicID()
	    {
	        return HELP_TOPIC_ID;
	    }

		private struct PageConsts_Fields
		{
			public static readonly int ELEMENT_SPACING = 5;
		}
	}
}
