/*
 * Builds the schema's General tab. The page is sized from the tab control minus resource-supplied
 * deltas, gets a database element and a comment element, and adds itself to the tab control. A
 * change made in the database element is passed on through the page's own onDataChange, with the
 * original sender and arguments.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.schema
{
	/// <summary>
	/// The schema's General page: the database it belongs to and its comment.
	/// </summary>
	internal class GeneralPage : PropertyPage
	{
		private static int HELP_TOPIC_ID = 314;
		
		public GeneralPage(TabControl theTabControl)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// For example, a tab control 400 pixels wide with a delta of 10 gives a page 390
			// pixels wide.
			Width = theTabControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_GENPAGE_HEIGHT_DELTA, 24);
			// The page's onDatabaseChanged is handed to the database element as its change
			// handler.
			addGUIElement(new DatabaseName(this, new EventHandler(onDatabaseChanged)));
			addGUIElement(new Comment(this));
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			theTabControl.Controls.AddRange(new Control[]{this});
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		
		/// <summary>
		/// Forwards the event unchanged, so listeners on the page see the database element as the
		/// source.
		/// </summary>
		private void  onDatabaseChanged(Object source, EventArgs event_Renamed)
		{
			onDataChange(source, event_Renamed);
		}
	}
}
