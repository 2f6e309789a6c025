/*
 * Creates the Apply push button, placing it a resource-supplied distance from the parent's right
 * edge with tab index 100 and a localized label.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;

using System.Drawing;
using com.rational.rose.dm.util.resources;



namespace com.rational.rose.dm.core.user.foundation
{
	[System.ComponentModel.ToolboxItem( true )]
	public class ApplyButton : PushButton
	{
		/// <summary>
		/// This value goes to queryInteger with the right-distance resource key; with 199 and a 400
		/// wide parent, the button's left edge is at X 201.
		/// </summary>
		private static int DISTANCE_FROM_PARENT_RIGHT_EDGE = 199;
		private static int TAB_INDEX = 100;
        ~ApplyButton()
        {
        }
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
        public ApplyButton(Point initialParentSize, EventHandler clickHandler):base(GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.FOUND_APPLYBTN_DIST_RIGHT,DISTANCE_FROM_PARENT_RIGHT_EDGE), initialParentSize, TAB_INDEX, clickHandler){
			Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.APPLY_BUTTON_TEXT);
		}
	}
}
