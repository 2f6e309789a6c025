/*
 * Places a toolbar and a ColumnSummaryList on a property page and acts as the list's
 * IColumnSummaryListEvents handler. Five actions (delete, insert, move down, move up and open
 * specification) are shared by the toolbar, and three of them also by the context menu. Each
 * column edit goes through the list and then calls onDataChange. Selection reports from the list
 * decide which actions are enabled.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util.resources;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.shared;

	internal class ColumnSummaryViewer : GUIElement, IColumnSummaryListEvents
	{
		private ColumnSummaryList m_columnSummaryList;
		private ColumnSummaryViewerContextMenu m_contextMenu;
		private bool m_enabled;
		private ColumnInfo m_readyToPaste;
		private ITableInteraction m_tableInteractor;
		private ColumnSummaryViewerToolBar m_toolBar;
		private UserInterfaceAction m_deleteAction;
		private UserInterfaceAction m_insertAction;
		private UserInterfaceAction m_moveDownAction;
		private UserInterfaceAction m_moveUpAction;
		private UserInterfaceAction m_openSpecAction;
		/// <summary>
		/// Keeps the icons loaded for the actions so that dispose can destroy each handle.
		/// </summary>
		private ArrayList m_icons;
		private static int BORDER;
        /// <summary>
        /// Layout with BORDER 5: on a 400 by 300 page with a 25-pixel toolbar, the list sits at (5,
        /// 35) and is sized 390 by 300 - (15 + 25) = 260.
        /// </summary>
        public ColumnSummaryViewer(PropertyPage propertyPage)
		{
			m_icons = new ArrayList(10);
			m_enabled = true;
			m_columnSummaryList = new ColumnSummaryList(this);
			m_columnSummaryList.addDataChangeEventHandler(new DataChangeEventHandler(onColumnSummaryListChanged));
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			Icon icon = loader.queryIcon(LocalizedResourcesConsts_Fields.DELETE_ICON);
			m_icons.Add(icon);			
			m_deleteAction = new UserInterfaceAction(loader.queryString(LocalizedResourcesConsts_Fields.DELETE_MENUITEM_TEXT),
				loader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP), icon.ToBitmap(), new System.EventHandler(onDelete));
			Icon icon1 = loader.queryIcon(LocalizedResourcesConsts_Fields.NEW_ICON);
			m_icons.Add(icon1);			
			m_insertAction = new UserInterfaceAction(loader.queryString(LocalizedResourcesConsts_Fields.INSERT_MENUITEM_TEXT),
				loader.queryString(LocalizedResourcesConsts_Fields.INSERT_COLUMN_TOOLTIP), icon1.ToBitmap(), new System.EventHandler(onInsert));
			Icon icon2 = loader.queryIcon(LocalizedResourcesConsts_Fields.DOWN_ARROW_ICON);
			m_icons.Add(icon2);			
			m_moveDownAction = new UserInterfaceAction(loader.queryString(LocalizedResourcesConsts_Fields.MOVE_DOWN_MENUITEM_TEXT),
				loader.queryString(LocalizedResourcesConsts_Fields.MOVE_DOWN_TOOLTIP), icon2.ToBitmap(), new System.EventHandler(onMoveDown));
			Icon icon3 = loader.queryIcon(LocalizedResourcesConsts_Fields.UP_ARROW_ICON);
			m_icons.Add(icon3);			
			m_moveUpAction = new UserInterfaceAction(loader.queryString(LocalizedResourcesConsts_Fields.MOVE_UP_MENUITEM_TEXT),
				loader.queryString(LocalizedResourcesConsts_Fields.MOVE_UP_TOOLTIP), icon3.ToBitmap(), new System.EventHandler(onMoveUp));
			Icon icon4 = loader.queryIcon(LocalizedResourcesConsts_Fields.PROPERTIES_ICON);
			m_icons.Add(icon4);			
			m_openSpecAction = new UserInterfaceAction(loader.queryString(LocalizedResourcesConsts_Fields.SPECIFICATION_MENUITEM_TEXT),
				loader.queryString(LocalizedResourcesConsts_Fields.OPEN_SPEC_TOOLTIP), icon4.ToBitmap(), new System.EventHandler(onOpenSpecification));
			m_contextMenu = new ColumnSummaryViewerContextMenu(m_deleteAction, m_insertAction, m_openSpecAction);
			m_toolBar = new ColumnSummaryViewerToolBar(m_deleteAction, m_insertAction, m_moveDownAction, m_moveUpAction, m_openSpecAction);
			propertyPage.Controls.AddRange(new Control[] {
															 m_columnSummaryList,
															 m_toolBar});
			// No column is selected yet, so the actions that need one start disabled; selection
			// reports turn them on later.
			m_deleteAction.Enabled = false;
			m_moveDownAction.Enabled = false;
			m_moveUpAction.Enabled = false;
			m_openSpecAction.Enabled = false;
			m_toolBar.Left = BORDER;
			m_toolBar.Top = BORDER;
			m_columnSummaryList.ContextMenu = m_contextMenu;
			m_columnSummaryList.Left = BORDER;
			m_columnSummaryList.Top = BORDER + m_toolBar.Height + BORDER;
			m_columnSummaryList.setInitialSize(propertyPage.Width - 2 * BORDER,
				propertyPage.Height - (3 * BORDER + m_toolBar.Height));
			m_columnSummaryList.Focus();
		}
		public override void dispose()
		{
			for (int i = 0; i < m_icons.Count; i++)
				Win32Api.User32.DestroyIcon((int)((Icon)m_icons[i]).Handle);
			base.dispose();
		}
		/// <summary>
		/// When enabled, insert is turned on and the other actions follow the current selection.
		/// When disabled, every action except open specification is turned off.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_enabled = enable;
			m_columnSummaryList.Enabled = enable;
			if (enable)
			{
				m_insertAction.Enabled = true;
				columnSelected(m_columnSummaryList.SelectedColumn);
			}
			else
			{
				m_insertAction.Enabled = false;
				m_deleteAction.Enabled = false;
				m_moveDownAction.Enabled = false;
				m_moveUpAction.Enabled = false;
				m_openSpecAction.Enabled = true;
			}
		}

		public override void load(IInteraction interactor)
		{
			// The interactor must be an ITableInteraction; any other kind throws at this cast.
			m_tableInteractor = (ITableInteraction)interactor;
			m_columnSummaryList.load(m_tableInteractor.Columns);
		}

		/// <summary>
		/// When editing is off or nothing is selected, only open specification can stay on, and
		/// only with a selected column. Otherwise delete follows Deletable, and move up or move
		/// down is off at the first or last row.
		/// </summary>
		public virtual void columnSelected(ColumnInfo selectedColumn)
		{
			if (selectedColumn == null || !m_enabled)
			{
                m_deleteAction.Enabled = false;
                m_openSpecAction.Enabled = null != selectedColumn;
                m_moveDownAction.Enabled = false;
                m_moveUpAction.Enabled = false;
            }
            else
            {
                if (selectedColumn.Deletable)
                    m_deleteAction.Enabled = true;
                else
                    m_deleteAction.Enabled = false;

                m_openSpecAction.Enabled = true;
                m_moveUpAction.Enabled = !m_columnSummaryList.SelectedColumnFirstColumn;
                m_moveDownAction.Enabled = !m_columnSummaryList.SelectedColumnLastColumn;
			}
		}

		~ColumnSummaryViewer()
		{
		}

		private void onColumnSummaryListChanged(object source, System.EventArgs eventInfo)
		{
			// A destabilizing change reloads every column from the table before the change is
			// passed on.
			if (eventInfo is PotentiallyDestabilizingDataChangeEvent)
				load(m_tableInteractor);
			onDataChange(source, eventInfo);
		}
		private void onDelete(object source, System.EventArgs event_Renamed)
		{
			m_columnSummaryList.deleteCurrentColumn();
			onDataChange();
		}
		/// <summary>
		/// The table creates the new column, and the list wraps it in a ColumnInfo and selects it.
		/// </summary>
		private void onInsert(object source, System.EventArgs event_Renamed)
		{
			m_columnSummaryList.addColumn(m_tableInteractor.addColumn());
			onDataChange();
		}
		private void onMoveDown(object source, System.EventArgs event_Renamed)
		{
			m_columnSummaryList.moveCurrentColumnDown();
			onDataChange();
		}
		private void onMoveUp(object source, System.EventArgs event_Renamed)
		{
			m_columnSummaryList.moveCurrentColumnUp();
			onDataChange();
		}
		private void onOpenSpecification(object source, System.EventArgs event_Renamed)
		{
			m_columnSummaryList.editCurrentColumn();
		}


		static ColumnSummaryViewer()
		{
			BORDER = 5;
		}
	}
}
