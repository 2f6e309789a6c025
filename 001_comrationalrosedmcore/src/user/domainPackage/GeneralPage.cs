/*
 * Builds the domain package General tab: the DBMS element at the top and a comment element placed
 * under it. The page then adds itself to the tab control.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.domainPackage
{
	/// <summary>
	/// The domain package's General page: its DBMS and its comment.
	/// </summary>
	internal class GeneralPage : PropertyPage
	{
		private struct PageConsts_Fields
		{
			public const int ELEMENT_SPACING = 5;
		}
		
		/// <summary>
		/// This tab's help topic, 317, returned by queryHelpTopicID.
		/// </summary>
		private static int HELP_TOPIC_ID = 317;
		
		public GeneralPage(TabControl theTabControl)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			Width = theTabControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			DBMSName dbms = new DBMSName(this);
			addGUIElement(dbms);
			// The comment goes 5 pixels in from the left and two spacings below the DBMS element's
			// bottom: with a Height of 26, that is y 36.
			addGUIElement(new Comment(this, new Point(PageConsts_Fields.ELEMENT_SPACING, dbms.Height + 2 * PageConsts_Fields.ELEMENT_SPACING)));
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			theTabControl.Controls.AddRange(new Control[]{this});
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
	}
}
