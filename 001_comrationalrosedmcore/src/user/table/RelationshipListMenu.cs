/*
 * A context menu holding one item, labelled with the localized specification text, whose Click
 * runs the given select handler; the second handler is attached to Popup so the owner can adjust
 * the item just before the menu opens.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
	using System;
	using System.Windows.Forms;
	
	using com.rational.rose.dm.util.resources;

	public class RelationshipListMenu:ContextMenu
	{


		/// <summary> establish context menu for property page's relationship list box </summary>
		public RelationshipListMenu(EventHandler menuOnSelectEventHandler, EventHandler menuOnPopupEventHandler):base()
		{
			MenuItems.Add(new MenuItem(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.SPECIFICATION_MENUITEM_TEXT), menuOnSelectEventHandler));
			this.Popup+= menuOnPopupEventHandler;
		} // RelationshipListMenu()
	} // class RelationshipListMenu 
}
