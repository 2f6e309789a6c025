/*
 * Lays out a package's General tab. A Name element goes at the top left and a Comment element
 * below it, and both are registered through addGUIElement. The page sizes itself from the tab
 * control, less resource-defined deltas, and then adds itself to that tab control.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.subPackage
{
	/// <summary>
	/// The package's General page: its name and its comment.
	/// </summary>
	internal class GeneralPage : PropertyPage
	{
		private struct PageConsts_Fields
		{
			public const int ELEMENT_SPACING = 5;
			public const int NAME_LABEL_WIDTH = 72;
			public const int NAME_EDIT_WIDTH = 202;
		}
		
		private static int HELP_TOPIC_ID = 316;
		
		public GeneralPage(TabControl theTabControl)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// For example, a 400x300 tab control with deltas of 10 and 24 gives a 390x276 page.
			Width = theTabControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			Point position = new Point(PageConsts_Fields.ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING);
			// Point is a struct, so Name gets its own copy, and moving position later does not
			// move Name.
			Name name = new Name(this, position, PageConsts_Fields.NAME_LABEL_WIDTH, PageConsts_Fields.NAME_EDIT_WIDTH);
			addGUIElement(name);
			// The comment starts ELEMENT_SPACING (5) below the Name element; for example, a Name
			// 21 high puts it at y=31.
			position.Y += name.Height + PageConsts_Fields.ELEMENT_SPACING;
			addGUIElement(new Comment(this, position));
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			// Adding the page to the tab control is what makes it appear as a tab.
			theTabControl.Controls.AddRange(new Control[]{this});
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
	}
}
