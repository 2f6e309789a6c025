/*
 * Help push button whose distance from the parent's right edge and caption both come from the
 * localized resource loader; the 65 constant reaches PushButton only through queryInteger,
 * alongside the distance key. Tab index 120 and the caller's click handler pass straight through
 * to the base.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.foundation
{
	
	public class HelpButton : PushButton
	{
		
		private static int DISTANCE_FROM_PARENT_RIGHT_EDGE = 65;
		private static int TAB_INDEX = 120;
		
		
		public HelpButton(Point initialParentSize, EventHandler clickHandler) 
			: base(GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.FOUND_HELPBTN_DIST_RIGHT, DISTANCE_FROM_PARENT_RIGHT_EDGE), initialParentSize, TAB_INDEX, clickHandler)
		{
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.HELP_BUTTON_TEXT);
		}
		
		~HelpButton()
		{
		}
	}
}
