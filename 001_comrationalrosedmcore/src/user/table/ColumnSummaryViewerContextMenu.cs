/*
 * Context menu for the column list holding insert, delete, a separator and open specification,
 * each added through its action's addTo.
 */
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.table
{
    internal class ColumnSummaryViewerContextMenu : ContextMenu
    {
		private UserInterfaceAction m_copyHandler;
		private UserInterfaceAction m_cutHandler;
		private UserInterfaceAction m_insertHandler;
		private UserInterfaceAction m_openSpecHandler;
		private UserInterfaceAction m_pasteHandler;
		private UserInterfaceAction m_undoHandler;

        public ColumnSummaryViewerContextMenu(
			UserInterfaceAction deleteAction,
			UserInterfaceAction insertAction, 
			UserInterfaceAction openSpecAction)
        {
			insertAction.addTo(this);
			deleteAction.addTo(this);
			// A "-" caption makes a separator.
			this.MenuItems.Add(new MenuItem("-"));
			openSpecAction.addTo(this);
		}
		~ColumnSummaryViewerContextMenu()
		{
		}
		static ColumnSummaryViewerContextMenu()
		{
		}
    }
}
