using System.Windows.Forms;
using System.Drawing;

using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.table{
	/// <summary>
	/// Contains the elements located on the tool bar in the column summary viewer.
	/// </summary>
	internal class ColumnSummaryViewerToolBar : ToolBar {
		/// <summary>
		/// Initializes this tool bar with the specified actions.
		/// </summary>
		public ColumnSummaryViewerToolBar(UserInterfaceAction deleteAction, 
										  UserInterfaceAction insertAction, 
									      UserInterfaceAction moveDownAction, 
									      UserInterfaceAction moveUpAction,
										  UserInterfaceAction openSpecAction) {
			// The buttons appear in the order the actions are added: insert, delete, a separator,
			// move down, move up, a separator, then open specification.
			Appearance = ToolBarAppearance.Flat;
			AutoSize = true;
			Divider = false;
			this.Dock = DockStyle.Top;
			// Each action's addTo puts its image into this list, so it must exist before the first
			// action is added; every image is shown at 16 by 16.
			ImageList = new ImageList();
			ImageList.ImageSize = new Size(16, 16);
			Wrappable = false;
			insertAction.addTo(this);
			deleteAction.addTo(this);
			ToolBarButton separator = new ToolBarButton();
			separator.Style = ToolBarButtonStyle.Separator;
			Buttons.Add(separator);
			moveDownAction.addTo(this);
			moveUpAction.addTo(this);
			ToolBarButton separator2 = new ToolBarButton();
			separator2.Style = ToolBarButtonStyle.Separator;
			Buttons.Add(separator2);
			openSpecAction.addTo(this);
		}

		/// <summary>
		/// Destroys this object.
		/// </summary>
		~ColumnSummaryViewerToolBar() {
		}
	}
}
