/*
 * Creates the Cancel push button, offset 266 from the parent's right edge by default, with tab
 * index 110 and a localized label.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;


using System.Drawing;
using com.rational.rose.dm.util.resources;


namespace com.rational.rose.dm.core.user.foundation
{
	public class CancelButton : PushButton
	{
		/// <summary>
		/// With 266 here and 199 for Apply, a 60 wide Cancel button sits left of Apply with a 7
		/// pixel gap between them.
		/// </summary>
		private static int DISTANCE_FROM_PARENT_RIGHT_EDGE = 266;
		private static int TAB_INDEX = 110;
		public CancelButton(Point initialParentSize, EventHandler clickHandler): base(GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.FOUND_CANCELBTN_DIST_RIGHT,DISTANCE_FROM_PARENT_RIGHT_EDGE), initialParentSize, TAB_INDEX, clickHandler){
			Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.CANCEL_BUTTON_TEXT);
		}
		~CancelButton()
		{
		}
	}
}
