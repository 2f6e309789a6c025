using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
namespace com.rational.rose.dm.core.user.table
{
	using System.Windows.Forms;
	
	using com.rational.rose.dm.util.resources;
	using com.rational.rose.dm.core.user.foundation;

	/// <summary>
	/// Property page that hosts the relationship list.
	/// </summary>
	public class RelationshipsPage : PropertyPage, LocalizedResourcesConsts
	{
		private static int HELP_TOPIC_ID = 306;

		public RelationshipsPage(TabControl theTabControl):base()
		{
			addGUIElement(new RelationshipList(this));

			// assign unique tab index used for ordering (not unique among all controls!)
			base.TabIndex = 0;
			// set invariant header text
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RELATIONSHIPS_TAB_TEXT);

			// finalize construction
			theTabControl.Controls.AddRange(new Control[] {this});
		} // RelationshipsPage()


		protected internal override int queryHelpTopicID()
		{
			return RelationshipsPage.HELP_TOPIC_ID;
		}
	} // class RelationshipsPage 
}
