/*
 * Shows a table's columns as rows of a details list view, one ColumnInfo per row, and turns list,
 * header and scroll events into calls on those ColumnInfo objects. The nested ColumnInfos
 * collection keeps the ColumnInfo order in step with the rows. It also hooks each ColumnInfo's
 * change event into this list, which passes the change on to handlers added through
 * addDataChangeEventHandler. Selection changes reach the IColumnSummaryListEvents handler given to
 * the constructor, often through a BeginInvoke callback. When columns are resized or scrolled,
 * every ColumnInfo is handed the on-screen bounds of each header column.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.user.shared;
	using com.rational.rose.dm.util.resources;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

	public partial class ColumnSummaryList : ListView
	{
		/// <summary>
		/// Header and list-view notification codes, each in its ANSI and wide form, matched in
		/// wmNotify against the code in the NMHDR of a notification message.
		/// </summary>
		private const int HDN_ITEMCHANGEDA = -301;
		private const int HDN_ITEMCHANGEDW = -321;
		private const int HDN_ENDTRACKA = -307;
		private const int HDN_ENDTRACKW = -327;
		private const int HDN_DIVIDERDBLCLICKA = -305;
		private const int HDN_DIVIDERDBLCLICKW = -325;
		private const int LVN_ITEMCHANGED = -101;
		private const int NM_RETURN = -4;
		private const int HDI_WIDTH = 1;
		private const int LVIF_STATE = 8;
		private const int LVIS_STATEIMAGEMASK = 0xF000;
		private const int LVM_GETHEADER = 0x101F;
		private const int LVM_SUBITEMHITTEST = 0x1039;
		private const int HDM_GETITEMRECT = 0x1207;
		private const int SIF_POS = 4;
		private const int SB_HORZ = 0;
		private const int SB_ENDSCROLL = 8;
		private const int WM_HSCROLL = 0x0114;
		private const int WM_VSCROLL = 0x0115;
		/// <summary>
		/// Column indices set in the static constructor; they must match the order in which the
		/// constructor adds the headers.
		/// </summary>
		public static int NUM_DISPLAYED_ATTRIBUTES;
		public static int FK_PK_ATTRIBUTE;
		public static int DATA_TYPE_ATTRIBUTE;
		public static int DEFAULT_VALUE_ATTRIBUTE;
		public static int DOMAIN_ATTRIBUTE;
		public static int NOT_NULL_ATTRIBUTE;
		public static int UNIQUE_ATTRIBUTE;
		public static int NAME_COLUMN;
		/// <summary>
		/// Delegate queued with BeginInvoke by selectColumn, so that onAsyncCallback runs after the
		/// current message has been handled.
		/// </summary>
		private System.EventHandler m_asyncCallback;
		private ColumnSummaryList.ColumnInfos m_columnInfos;
		private DataChangeEventHandler m_columnChangedHandler;
		private DataChangeEventHandler m_dataChangeHandler;
		private IColumnSummaryListEvents m_eventHandler;
		private bool m_enabled;
		/// <summary>
		/// Nesting counter. While it is above zero, selectColumn does nothing, so loading many
		/// columns does not select and focus each one in turn.
		/// </summary>
		private int m_updating;
		private static int FK_PK_COLUMN_WIDTH;
		private static int DATA_TYPE_COLUMN_WIDTH;
		private static int DEFAULT_VALUE_COLUMN_WIDTH;
		private static int DOMAIN_COLUMN_WIDTH;
		private static int NAME_COLUMN_WIDTH;
		private static int NOT_NULL_COLUMN_WIDTH;
		private static int UNIQUE_COLUMN_WIDTH;
		private static int OCM__BASE;
		private static int WM_COLUMNS_RESIZED;
		/// <summary>
		/// Hides the base Enabled rather than overriding it. It passes the flag to every ColumnInfo
		/// and greys the background, but does not change the control's own Enabled.
		/// </summary>
		public virtual bool Enabled
		{
			set
			{
				m_enabled = value;
				int i =0, count=m_columnInfos.NumColumnInfos;
				while (i < count)
				{
					m_columnInfos.getColumnInfoByIndex(i).Enabled = value;
					i++;
				}
				BackColor = value?SystemColors.Window:SystemColors.Control;
			}
		}

		public virtual ColumnInfo SelectedColumn
		{
			get { return querySelectedColumnInfo(); }
		}

		public virtual bool AnyColumnSelected
		{
			get { return null != querySelectedColumnInfo(); }
		}

		public virtual bool SelectedColumnFirstColumn
		{
			get
			{
				ColumnInfo column = querySelectedColumnInfo();
				if (column != null)
				{
					return 0 == m_columnInfos.getIndexOfColumnInfo(column);
				}
				else
				{
					return false;
				}
			}
		}

		public virtual bool SelectedColumnLastColumn
		{
			get
			{
				ColumnInfo column = querySelectedColumnInfo();
				if (column != null)
				{
					// The selected column is last when its position equals the row count minus
					// one, so this relies on the collection holding one ColumnInfo per list row.
					return (Items.Count - 1) == m_columnInfos.getIndexOfColumnInfo(column);
				}
				else
				{
					return false;
				}
			}
		}
		public ColumnSummaryList(IColumnSummaryListEvents eventHandler)
		{
			// Created first because setting Enabled below walks this collection.
			m_columnInfos = new ColumnSummaryList.ColumnInfos(this);
			m_eventHandler = eventHandler;

			Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
			CheckBoxes = false;
			Enabled = true;
			FullRowSelect = true;
			HeaderStyle = ColumnHeaderStyle.Nonclickable;
			HideSelection = false;
			LabelEdit = true;
			MultiSelect = false;
			TabStop = true;
			View = System.Windows.Forms.View.Details;

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			ColumnHeader colhdr0 = new ColumnHeader();
			colhdr0.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NAME_COLUMN_TEXT);
            colhdr0.TextAlign = HorizontalAlignment.Left;
			// Width -1 sizes a column to its longest item; setInitialSize later replaces these
			// widths with shares of the given width.
			colhdr0.Width = -1;

			ColumnHeader colhdr1 = new ColumnHeader();
			colhdr1.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_COLUMN_TEXT);
			colhdr1.Width = -1;
			colhdr1.TextAlign = HorizontalAlignment.Left;

			ColumnHeader colhdr2 = new ColumnHeader();
			colhdr2.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TYPE_COLUMN_TEXT);
			colhdr2.Width = -1;
			colhdr2.TextAlign = HorizontalAlignment.Center;

			ColumnHeader colhdr3 = new ColumnHeader();
			colhdr3.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NOT_NULL_COLUMN_TEXT);
			colhdr3.Width = -1;
			colhdr3.TextAlign = HorizontalAlignment.Center;

			ColumnHeader colhdr4 = new ColumnHeader();
			colhdr4.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_COLUMN_TEXT);
			colhdr4.Width = -1;
			colhdr4.TextAlign = HorizontalAlignment.Left;

			ColumnHeader colhdr5 = new ColumnHeader();
			colhdr5.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DEFAULT_COLUMN_TEXT);
			colhdr5.Width = -1;
			colhdr5.TextAlign = HorizontalAlignment.Left;

			ColumnHeader colhdr6 = new ColumnHeader();
			colhdr6.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DOMAIN_COLUMN_TEXT);
			colhdr6.Width = -1;
			colhdr6.TextAlign = HorizontalAlignment.Left;

			// Domain is added third, before type, so this order gives the indices NAME_COLUMN 0
			// through DEFAULT_VALUE_ATTRIBUTE 6 set in the static constructor.
			Columns.AddRange(new ColumnHeader[] {colhdr0, colhdr1, colhdr6,
				colhdr2, colhdr3, colhdr4, colhdr5 });

			Click += new System.EventHandler(onClicked);
			DoubleClick += new System.EventHandler(onDoubleClicked);
			KeyUp += new System.Windows.Forms.KeyEventHandler(onKeyUp);
			Resize += new System.EventHandler(onResized);
			HandleCreated += new System.EventHandler(onResized);

			m_asyncCallback = new System.EventHandler(onAsyncCallback);
			m_columnChangedHandler = new DataChangeEventHandler(onColumnInfoChanged);
		}

		public virtual void dispose()
		{
			Dispose();
		}

		public virtual void addDataChangeEventHandler(DataChangeEventHandler newHandler)
		{
			m_dataChangeHandler += newHandler;
		}

		public virtual void removeDataChangeEventHandler(DataChangeEventHandler handler)
		{
			if (handler != null)
				m_dataChangeHandler -= handler;
		}

		/// <summary>
		/// Sets the seven column widths from shares of width, sends the new bounds to the rows,
		/// then resizes the control.
		/// </summary>
		public virtual void setInitialSize(int width, int height)
		{
			ColumnHeader[] headers = new ColumnHeader[Columns.Count];
			for (int i = 0; i < Columns.Count; i++)
				headers[i] = Columns[i];
			// Widths are percentages of the given width; the seven shares add up to exactly 100.
			// For example, with width 400 the key column gets 10 * 400 / 100 = 40 pixels.
			headers[FK_PK_ATTRIBUTE].Width = FK_PK_COLUMN_WIDTH * width / 100;
			headers[DATA_TYPE_ATTRIBUTE].Width = DATA_TYPE_COLUMN_WIDTH * width / 100;
			headers[DOMAIN_ATTRIBUTE].Width = DOMAIN_COLUMN_WIDTH * width / 100;
			headers[DEFAULT_VALUE_ATTRIBUTE].Width = DEFAULT_VALUE_COLUMN_WIDTH * width / 100;
			headers[NAME_COLUMN].Width = NAME_COLUMN_WIDTH * width / 100;
			// The not-null and unique columns are one pixel narrower than their share, e.g. 11 *
			// 400 / 100 - 1 = 43.
			headers[NOT_NULL_ATTRIBUTE].Width = (NOT_NULL_COLUMN_WIDTH * width / 100) - 1;
			headers[UNIQUE_ATTRIBUTE].Width = (UNIQUE_COLUMN_WIDTH * width / 100) - 1;
			fireColumnsResized();
			Size = new Size(width, height);
		}

		public virtual ColumnInfo addColumn(IColumnInteraction newColumn)
		{
			ColumnInfo result = new ColumnInfo(newColumn);
			return addColumn(result);
		}
		/// <summary>
		/// Adds the ColumnInfo with selection held off and gives it the list's current enabled
		/// state. It then selects the column, unless an outer load still holds m_updating above
		/// zero.
		/// </summary>
		public virtual ColumnInfo addColumn(ColumnInfo newColumn)
		{
			m_updating++;
			m_columnInfos.addColumnInfo(newColumn);
			newColumn.Enabled = m_enabled;
			m_updating--;
			selectColumn(newColumn);
			return newColumn;
		}
		/// <summary>
		/// Removes the selected ColumnInfo, calls its delete, then clears the selection. When no
		/// row is selected it changes nothing and returns null.
		/// </summary>
		public virtual ColumnInfo deleteCurrentColumn()
		{
			ColumnInfo currentColumn = querySelectedColumnInfo();
			if (currentColumn != null)
			{
				m_columnInfos.deleteColumnInfo(currentColumn);
				selectColumn(null);
			}
			return currentColumn;
		}
		public virtual void editCurrentColumn()
		{
			ColumnInfo column = querySelectedColumnInfo();
			if (column != null)
				column.edit();
		}
		/// <summary>
		/// Clears all ColumnInfos and adds one per column from the iterator, with list redraw held
		/// off. The raised m_updating keeps each addColumn from selecting; the first column is
		/// selected once afterwards, and only if any were added.
		/// </summary>
		public virtual void load(IColumnIterator allColumns)
		{
			BeginUpdate();
			m_updating++;
			m_columnInfos.removeAllColumnInfos();
			while (allColumns.hasMore())
				addColumn(allColumns.next());
			EndUpdate();
			m_updating--;
			if (0 < m_columnInfos.NumColumnInfos)
				selectColumn(m_columnInfos.getColumnInfoByIndex(0));
		}
		/// <summary>
		/// Swaps the selected column with the one below and keeps it selected; at the bottom the
		/// collection leaves it in place.
		/// </summary>
		public virtual ColumnInfo moveCurrentColumnDown()
		{
			ColumnInfo columnToMove = querySelectedColumnInfo();
			if (columnToMove != null)
			{
				m_columnInfos.moveColumnInfoDown(columnToMove);
				selectColumn(columnToMove);
			}
			return columnToMove;
		}
		public virtual ColumnInfo moveCurrentColumnUp()
		{
			ColumnInfo columnToMove = querySelectedColumnInfo();
			if (columnToMove != null)
			{
				m_columnInfos.moveColumnInfoUp(columnToMove);
				selectColumn(columnToMove);
			}
			return columnToMove;
		}

		~ColumnSummaryList()
		{
		}

		/// <summary>
		/// Runs the base handler for every message except WM_COLUMNS_RESIZED, which this list posts
		/// to itself and consumes after sending the new bounds to the rows.
		/// </summary>
		protected override void WndProc(ref Message message)
		{
			bool result = false;
			// Every horizontal scroll message sends new bounds at once, whatever the chain below
			// then does.
			if (message.Msg == WM_HSCROLL)
				fireColumnsResized();
			// A notification is handled the same whether it arrives as WM_NOTIFY or offset by
			// OCM__BASE.
			if ((message.Msg == Win32Api.WindowsMessages.WM_NOTIFY) || ((message.Msg == (OCM__BASE + Win32Api.WindowsMessages.WM_NOTIFY))))
				wmNotify(message);
			else if (message.Msg == WM_COLUMNS_RESIZED)
			{
				fireColumnsResized();
				result = true;
			}
			else if ((message.Msg == WM_HSCROLL && message.WParam.ToInt32() == SB_ENDSCROLL) ||
				(message.Msg == WM_VSCROLL && message.WParam.ToInt32() == SB_ENDSCROLL))
			{
				Win32Api.User32.PostMessage((int)message.HWnd, WM_COLUMNS_RESIZED, 0, 0);
			}
			if (!result)
				base.WndProc(ref message);
		}

		/// <summary>
		/// Tells every row where the columns now are, so that each row can place its check boxes:
		/// the header item rectangles, shifted left by the horizontal scroll position. Asking for
		/// them needs the window handle, and a handle made before the list is shown (its size is set
		/// while the sheet is built) leaves the header under the rows, unseen; so the rows wait for
		/// the handle, whose creation places them.
		/// </summary>
		private void fireColumnsResized()
		{
			if (!IsHandleCreated)
				return;
			int header = Win32Api.User32.SendMessage(Handle.ToInt32(), LVM_GETHEADER, 0, 0);
			Win32Api.SCROLLINFO si = new Win32Api.SCROLLINFO();
			si.cbSize = Marshal.SizeOf(si);
			si.fMask = SIF_POS;
			// nPos is the horizontal scroll offset. For example, a header item whose left edge is
			// 120, in a list scrolled by 50, gets X 70.
			Win32Api.User32.GetScrollInfo(Handle.ToInt32(), SB_HORZ, si);
			Rectangle[] columnBounds = new Rectangle[Columns.Count];
			for (int i = 0; i < Columns.Count; i++)
			{
				Win32Api.RECT rect = new Win32Api.RECT();
				Win32Api.User32.SendMessage((uint) header, HDM_GETITEMRECT, i, ref rect);
				columnBounds[i] = new Rectangle(rect.left - si.nPos, rect.top, rect.right - rect.left, rect.bottom - rect.top);
			}
			for (int i = 0, count = m_columnInfos.NumColumnInfos; i < count; i++)
				m_columnInfos.getColumnInfoByIndex(i).columnResized(columnBounds);
		}

		/// <summary>
		/// Runs when a row's state image changes, and treats the list-view item index as the
		/// position in the ColumnInfos collection.
		/// </summary>
		private void fireStateChanged(int whichColumnInfo)
		{
			ColumnInfo columnInfo = ((ColumnInfo)m_columnInfos.getColumnInfoByIndex(whichColumnInfo));
			if (columnInfo != null)
			{
				columnInfo.primaryKeyToggled();
			}
		}
        
		/// <summary>
		/// With MultiSelect off, at most one row is selected. Its item index is used as the
		/// position in the collection, and null is returned when nothing is selected.
		/// </summary>
		private ColumnInfo querySelectedColumnInfo()
		{
			ListViewItem[] selectedItems = new ListViewItem[SelectedItems.Count];
			for (int i = 0; i < SelectedItems.Count; i++)
			{
				selectedItems[i] = SelectedItems[i];
			}
			ColumnInfo selectedColumn = selectedItems.Length > 0?m_columnInfos.getColumnInfoByIndex(selectedItems[0].Index):null;
			return selectedColumn;
		}
		/// <summary>
		/// Outside an update, focuses the list, selects the column if one is given, then queues
		/// onAsyncCallback to send bounds and report the selection. Passing null only queues the
		/// report.
		/// </summary>
		private void selectColumn(ColumnInfo selectedColumn)
		{
			if (m_updating == 0)
			{
				Focus();
				if (selectedColumn != null)
				{
					selectedColumn.select();
				}
				BeginInvoke(m_asyncCallback);
			}
		}
		private void updateColumnSelectionStatus()
		{
			// Every column is deselected first; the one still selected in the list view is then
			// reported to the event handler, the viewer that made the list.
			int i = 0, count = m_columnInfos.NumColumnInfos;
			while (i < count)
			{
				m_columnInfos.getColumnInfoByIndex(i).deselect();
				i++;
			}
			ColumnInfo columnInfo = querySelectedColumnInfo();
			m_eventHandler.columnSelected(columnInfo);
		}
		private void wmNotify(Message message)
		{
			Win32Api.NMHDR nmhdr = (Win32Api.NMHDR)message.GetLParam(typeof(Win32Api.NMHDR));
			switch(nmhdr.code)
			{
				// After a column divider is dragged, reads that header item and posts
				// WM_COLUMNS_RESIZED if its mask carries the width flag.
				case HDN_ENDTRACKW:
				case HDN_ENDTRACKA: 
				{
					Win32Api.NMHEADER nmheader = (Win32Api.NMHEADER)message.GetLParam(typeof(Win32Api.NMHEADER));
					Win32Api.HDITEM hditem = new Win32Api.HDITEM();
					Win32Api.User32.SendMessage((int)message.HWnd, Win32Api.windynamic_Fields.HDM_GETITEM, nmheader.iItem, hditem);
					if ((hditem.mask & HDI_WIDTH) == HDI_WIDTH)
						Win32Api.User32.PostMessage((int)message.HWnd, WM_COLUMNS_RESIZED, 0, 0);
					break;
				}
				// Double-clicking a divider resizes the column, so the update is posted to run
				// after that.
				case HDN_DIVIDERDBLCLICKW:
				case HDN_DIVIDERDBLCLICKA:
				{
					Win32Api.User32.PostMessage((int)message.HWnd, WM_COLUMNS_RESIZED, 0, 0);
					break;
				}
				// Only item changes that touch the state image bits count; other item changes,
				// such as selection, are ignored here.
				case LVN_ITEMCHANGED:
				{
					Win32Api.NMLISTVIEW nmListView = (Win32Api.NMLISTVIEW)message.GetLParam(typeof(Win32Api.NMLISTVIEW));
					if ((LVIF_STATE == nmListView.uChanged) && (LVIS_STATEIMAGEMASK & nmListView.uNewState) != 0)
						fireStateChanged(nmListView.iItem);
					break;
				}
				// The Return key is ignored.
				case NM_RETURN:
					break;
				// Only changes coming from this list's own header send new bounds.
				case HDN_ITEMCHANGEDW:
				case HDN_ITEMCHANGEDA:
				{
					IntPtr hwndHeader;
					hwndHeader = Win32Api.User32.SendMessage(Handle, LVM_GETHEADER, 0, 0);
					if (nmhdr.hwndFrom == hwndHeader.ToInt32())
					{
						Win32Api.NMHEADER nmheader = (Win32Api.NMHEADER)Marshal.PtrToStructure(message.LParam, typeof(Win32Api.NMHEADER));
						fireColumnsResized();
					}
					break;
				}
			} // end of switch
		}
		private void onAsyncCallback(object source, System.EventArgs event_Renamed)
		{
			fireColumnsResized();

			m_eventHandler.columnSelected(querySelectedColumnInfo());
		}

		/// <summary>
		/// After updating the selection, finds which cell was clicked and lets that row's
		/// ColumnInfo edit the attribute under it.
		/// </summary>
		private void onClicked(object source, System.EventArgs event_Renamed)
		{
			updateColumnSelectionStatus();
			
			ColumnInfo columnInfo = querySelectedColumnInfo();
			if (columnInfo != null)
			{
				Point lpwhere = new Point();
				// GetMessagePos packs the screen point of the click, X in the low 16 bits and Y in
				// the high 16. For example, 0x00C80064 gives X 100 and Y 200, which are then
				// turned into client coordinates.
				lpwhere.X = (int)(Win32Api.User32.GetMessagePos() & 0xffff);
				lpwhere.Y = (int)((Win32Api.User32.GetMessagePos() & 0xffff0000) >> 16);
				lpwhere = PointToClient(lpwhere);

				Win32Api.LVHITTESTINFO hittest = new Win32Api.LVHITTESTINFO();
				hittest.pt_x = lpwhere.X;
				hittest.pt_y = lpwhere.Y;
				// A result of -1 means the point is on no item, and nothing is edited.
				if (-1 != ((int)Win32Api.User32.SendMessage((uint) Handle.ToInt32(), LVM_SUBITEMHITTEST, 0, ref hittest)))
				{
				int subitem = hittest.iSubItem;
				
				Win32Api.RECT rect = new Win32Api.RECT();
				Win32Api.User32.SendMessage((uint)Win32Api.User32.SendMessage(Handle.ToInt32(), LVM_GETHEADER, 0, 0), HDM_GETITEMRECT, subitem, ref rect);
				Win32Api.SCROLLINFO si = new Win32Api.SCROLLINFO();
				si.cbSize = Marshal.SizeOf(si);
				si.fMask = SIF_POS;
				Win32Api.User32.GetScrollInfo(Handle.ToInt32(), SB_HORZ, si);
				
				int i = m_columnInfos.getIndexOfColumnInfo(columnInfo);
				// The horizontal place and width come from the header item, shifted by the scroll
				// position; the vertical place and height are then replaced by the clicked row's
				// bounds.
				Rectangle textPosition = new Rectangle(rect.left, rect.top, (rect.right - rect.left), (rect.top - rect.bottom));
				textPosition.X -= si.nPos;
				textPosition.Y = Items[i].Bounds.Y;
				textPosition.Height = Items[i].Bounds.Height;
				columnInfo.editAttribute(subitem, textPosition);
				}
			}
		}
		/// <summary>
		/// Forwards a change from any ColumnInfo to the handlers added through
		/// addDataChangeEventHandler; does nothing when none were added.
		/// </summary>
		private void onColumnInfoChanged(object source, System.EventArgs eventInfo)
		{
			if (m_dataChangeHandler != null)
				m_dataChangeHandler(source, eventInfo);
		}
		/// <summary>
		/// A double-click opens the selected column through its edit method.
		/// </summary>
		private void onDoubleClicked(object source, System.EventArgs event_Renamed)
		{
			updateColumnSelectionStatus();
			editCurrentColumn();
		}
		private void onKeyUp(object source, System.Windows.Forms.KeyEventArgs event_Renamed)
		{
			// KeyData includes modifiers, so only plain Down, Up or Space report the selection
			// again; Shift+Down, for example, does not.
			if (Keys.Down == event_Renamed.KeyData ||
				Keys.Up == event_Renamed.KeyData ||
				Keys.Space == event_Renamed.KeyData)
			{
				m_eventHandler.columnSelected(querySelectedColumnInfo());
			}
		}
		private void onResized(object source, System.EventArgs event_Renamed)
		{
			fireColumnsResized();
		}

		/// <summary>
		/// Ordered list of ColumnInfo objects that mirrors the rows. Adding attaches a ColumnInfo
		/// to the list and subscribes to its changes; removing undoes both.
		/// </summary>
		class ColumnInfos
		{
			public virtual int NumColumnInfos
			{
				get { return m_columnInfos.Count; }
			}
			private ColumnSummaryList enclosingInstance;
			private void InitBlock(ColumnSummaryList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ArrayList m_columnInfos;
			public ColumnSummaryList Enclosing_Instance
			{
				get { return enclosingInstance; }
			}
			public ColumnInfos(ColumnSummaryList enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_columnInfos = new ArrayList(10);
			}
			public virtual void addColumnInfo(ColumnInfo newColumnInfo)
			{
				m_columnInfos.Add(newColumnInfo);
				newColumnInfo.addTo(Enclosing_Instance);
				newColumnInfo.addDataChangeEventHandler(Enclosing_Instance.m_columnChangedHandler);
			}
			/// <summary>
			/// Unlike removeAllColumnInfos, which only detaches, this also calls delete on the
			/// ColumnInfo.
			/// </summary>
			public virtual void deleteColumnInfo(ColumnInfo columnInfo)
			{
				removeColumnInfo(columnInfo);
				columnInfo.delete();
			}
			public virtual int getIndexOfColumnInfo(ColumnInfo columnInfo)
			{
				return m_columnInfos.IndexOf(columnInfo);
			}
			public virtual ColumnInfo getColumnInfoByIndex(int index)
			{
				return (ColumnInfo)m_columnInfos[index];
			}
			/// <summary>
			/// For example, in [A, B, C] moving B down swaps it with C, removes B at 1 and inserts
			/// it at 2, giving [A, C, B]. The last element is left where it is.
			/// </summary>
			public virtual void moveColumnInfoDown(ColumnInfo columnInfo)
			{
				int currentPosition = m_columnInfos.IndexOf(columnInfo);
				if (currentPosition + 1 < m_columnInfos.Count)
				{
					columnInfo.swapPositions(getColumnInfoByIndex(currentPosition + 1));
					m_columnInfos.RemoveAt(currentPosition);
					m_columnInfos.Insert(currentPosition + 1, columnInfo);
				}
			}
			public virtual void moveColumnInfoUp(ColumnInfo columnInfo)
			{
				int currentPosition = m_columnInfos.IndexOf(columnInfo);
				// The first element is left where it is.
				if (currentPosition != 0)
				{
					columnInfo.swapPositions(getColumnInfoByIndex(currentPosition - 1));
					m_columnInfos.RemoveAt(currentPosition);
					m_columnInfos.Insert(currentPosition - 1, columnInfo);
				}
			}
			public virtual void removeAllColumnInfos()
			{
				// The count is taken first and index 0 is removed on each pass, since every
				// removal shifts the rest down.
				int i = 0, count = m_columnInfos.Count;
				while (i < count)
				{
					removeColumnInfo(getColumnInfoByIndex(0));
					i++;
				}
			}
			private void removeColumnInfo(ColumnInfo columnInfo)
			{
				SupportClass.VectorRemoveElement(m_columnInfos, columnInfo);
				columnInfo.removeDataChangeEventHandler(Enclosing_Instance.m_columnChangedHandler);
				columnInfo.removeFrom();
			}
		}

		
		/// <summary>
		/// Indices follow the header order in the constructor; NUM_DISPLAYED_ATTRIBUTES counts the
		/// six columns after the name column.
		/// </summary>
		static ColumnSummaryList()
		{
			FK_PK_ATTRIBUTE = 1;
			FK_PK_COLUMN_WIDTH = 10;
			DATA_TYPE_ATTRIBUTE = 3;
			DATA_TYPE_COLUMN_WIDTH = 18;
			DEFAULT_VALUE_ATTRIBUTE = 6;
			DEFAULT_VALUE_COLUMN_WIDTH = 16;
			DOMAIN_ATTRIBUTE = 2;
			DOMAIN_COLUMN_WIDTH = 18;
			NAME_COLUMN = 0;
			NAME_COLUMN_WIDTH = 17;
			NOT_NULL_ATTRIBUTE = 4;
			NOT_NULL_COLUMN_WIDTH = 11;
			NUM_DISPLAYED_ATTRIBUTES = 6;
			OCM__BASE = 8192;
			UNIQUE_ATTRIBUTE = 5;
			UNIQUE_COLUMN_WIDTH = 10;
			WM_COLUMNS_RESIZED = 1025;
		}
	}
}
