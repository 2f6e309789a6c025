/*
 * Abstract base for the dialog's push buttons. It places each button relative to the parent's
 * bottom-right corner, sizes it from resources, sets the tab order and wires up the click handler
 * passed in. Subclasses supply only the right-edge distance, the tab index and the text.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.ComponentModel;
using System.Drawing;
using com.rational.rose.dm.util.resources;
using System.Windows.Forms;

namespace com.rational.rose.dm.core.user.foundation
{
	[ToolboxItem( true )]
	abstract public class PushButton : Button
	{
		private static int BUTTON_WIDTH = 60;
		private static int BUTTON_HEIGHT = 23;
		private static int DISTANCE_FROM_PARENT_BOTTOM = 29;
        ~PushButton()
        {
        }
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
        protected internal PushButton(int distanceFromRightEdge, Point initialParentSize, int tabIndex, EventHandler clickHandler){
			// The anchor style will indicate that that button adjusts
			// itself to the bottom of the parent.
			Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// X is the parent width minus the right distance, and Y is the parent height minus the
			// bottom distance; for a 400 by 300 parent, Apply's 199 and a bottom distance of 29
			// give (201, 271).
			Location = new Point(initialParentSize.X - distanceFromRightEdge, initialParentSize.Y - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_PUSHBTN_DIST_BOTTOM,DISTANCE_FROM_PARENT_BOTTOM));
			Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_PUSHBTN_BUTTON_WIDTH,BUTTON_WIDTH), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_PUSHBTN_BUTTON_HEIGHT,BUTTON_HEIGHT));
			TabIndex = tabIndex;
            Click += clickHandler;
		}
	}
}
