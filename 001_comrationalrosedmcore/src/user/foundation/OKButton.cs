/*
 * OK push button whose distance from the parent's right edge and caption come from the localized
 * resource loader; the 333 constant reaches PushButton only through queryInteger, alongside the
 * distance key. Tab index 100, below HelpButton's 120, and the caller's click handler pass
 * straight through to the base.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.foundation
{
	
	public class OKButton : PushButton
	{
		
		private static int DISTANCE_FROM_PARENT_RIGHT_EDGE = 333;
		private static int TAB_INDEX = 100;
		
		public OKButton(Point initialParentSize, System.EventHandler clickHandler) 
			: base(GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.FOUND_OKBTN_DIST_RIGHT, DISTANCE_FROM_PARENT_RIGHT_EDGE), initialParentSize, TAB_INDEX, clickHandler)
		{
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.OK_BUTTON_TEXT);
		}
		
		~OKButton()
		{
		}
	}
}
