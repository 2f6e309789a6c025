/*
 * Builds the General tab of the relationship properties dialog. The constructor sizes the page
 * from its tab control and adds the name, schema, type, parent, child and comment elements at
 * positions read from localized resources, falling back to built-in coordinates. It then titles
 * the tab and attaches itself to the tab control.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship
{
	using System.Drawing;
	using System.Windows.Forms;
	
	using com.rational.rose.dm.core.user.foundation;
	
	/// <summary>
	/// Property page for the general page on the relationship properties.
	/// </summary>
	internal class GeneralPage : PropertyPage
	{
		
		public GeneralPage(TabControl theTabControl) : base()
		{
			GUIResources resources = GUIResources.queryGUIResources();
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = resources.queryResourceLoader();
			
			// The page is shorter than the tab control by a resource delta that defaults to 24, so
			// a 300-pixel tab control yields a 276-pixel page.
			this.Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			this.addGUIElement(new RelationshipName(this));
			this.addGUIElement(new SchemaName(this, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_SCHEMA_POINT_X, 180), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_SCHEMA_POINT_Y, 5))));
			this.addGUIElement(new RelationshipType(this));
			this.addGUIElement(new Parent(this, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_PARENT_POINT_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_PARENT_POINT_Y, 58))));
			this.addGUIElement(new Child(this, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_CHILD_POINT_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_CHILD_POINT_Y, 138))));
			this.addGUIElement(new GeneralComment(this, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_CMNT_POINT_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_GENL_PAGE_CMNT_POINT_Y, 238))));
			this.TabIndex = 0;
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			
			// The page attaches itself last, after all of its elements, its tab index and its
			// title are set.
			theTabControl.Controls.AddRange(new Control[]{this});
			
		}
		
		private static int HELP_TOPIC_ID = 310;
		
		
		/// <summary>
		/// Gives the help system the fixed topic id stored in HELP_TOPIC_ID.
		/// </summary>
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
	}
}
