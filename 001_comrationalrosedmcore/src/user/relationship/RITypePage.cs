using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.relationship
{
	/// <summary>
	/// The relationship's referential integrity page: the choice between triggers and declarative
	/// referential integrity with their rules (RIType).
	/// </summary>
	internal class RITypePage : PropertyPage
	{
		private static int HELP_TOPIC_ID = 305;
		
		public RITypePage(TabControl theTabControl)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// RIType's group boxes take their width from the page, so it is sized first.
			Width = theTabControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			addGUIElement(new RIType(this));
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.RI_TAB_TEXT);
			theTabControl.Controls.AddRange(new Control[]{this});
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
	}
}
