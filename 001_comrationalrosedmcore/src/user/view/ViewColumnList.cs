using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
#region Imports


using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using ViewColumns_iterators   = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using ViewInteraction  = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction;
using ViewColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction;
using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using Interaction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

#endregion

namespace com.rational.rose.dm.core.user.view
{
	/// <summary>
	/// List of a view's columns; each list row mirrors the entry at the same index in
	/// m_viewColumnInfos, and handlers rely on that index match.
	/// </summary>
	public class ViewColumnList : ListView
	{
		public virtual ViewColumnInteraction SelectedColumn
		{
			set
			{
				// Only stored here; load() uses it once to pick the row to select, then clears it.
				m_initialViewColumnInteraction = value;
			}
			
		}
		// Data Storage
		private ViewColumnInfos m_viewColumnInfos;
		private ViewInteraction m_interactor;
		
		// GUI stuff
		private System.EventHandler m_viewColumnActivateHandler;
		private System.Windows.Forms.TextBox m_edit;
		private System.EventHandler m_onLeaveEditHandler;
		private ViewColumnInteraction m_selectedViewColumnInteractor;
		private System.EventHandler m_onDblClickList;
		private ViewColumnInteraction m_initialViewColumnInteraction;
		
		//constructor
		public ViewColumnList(Control theControl, Point elementPosition, EventHandler viewColumnActivateHandler):base()
        	{
        		
        		// Null means load() selects nothing by default.
        		m_initialViewColumnInteraction = null;
			// Remember callback
			m_viewColumnActivateHandler = viewColumnActivateHandler;
			m_onLeaveEditHandler       = new EventHandler(onLeaveEdit);
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// The vertical offset leaves room above the list for the toolbar placed at the same
			// element position.
			this.Location = new Point(elementPosition.X, elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLLIST_LOC_OFFSET_Y, 23));
			this.Size = new Size(theControl.Width-resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLLIST_WIDTH_DELTA, 10), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLLIST_HEIGHT, 170));
			this.TabIndex = 6;
			this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.View = View.Details;
			this.Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.EXPRESSION_COLUMN_TEXT), 450, HorizontalAlignment.Left);
			this.Click += new EventHandler(onListClick);
			// The handler is kept in a field so enableControls can detach it for a read-only
			// model.
			this.DoubleClick += m_onDblClickList= new EventHandler(onListDblClick);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(onKeyUp);
			this.MultiSelect = false;
			this.FullRowSelect = true;
			this.LabelEdit = false;
			this.HideSelection = false;

		}
		
		public virtual void  clearControls()
		{
			
		}
		
		/// <summary>
		/// Only the read-only flag matters here; detaching the double-click handler stops in-place
		/// expression editing. It is never reattached, so a later call with a writable model leaves
		/// editing off.
		/// </summary>
		public virtual void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				DoubleClick -= m_onDblClickList;
		}
		
		//load method
		public virtual void  load(Interaction interactor)
		{
			// The cast assumes the interactor is a view; any other type throws
			// InvalidCastException.
			m_interactor = (ViewInteraction)interactor;
			// A fresh collection on every load, so the previous entries are dropped rather than
			// merged.
			m_viewColumnInfos = new ViewColumnInfos(this);
			
			// First check that inclusion of columns info is supported by the view type.
			if (m_interactor.queryIsColumnInfoAvailable())
			{
				Visible = true;
				
				ViewColumns_iterators.IViewColumnIterator viewColumnIterator = m_interactor.ViewColumns;
				// The list rows and the info collection are both emptied before refilling so their
				// indices stay aligned.
				Items.Clear();
				// removeAllViewColumnInfos also calls removeViewColumn on each column's view, so
				// the model's column list is touched here, not only the wrapper collection.
				m_viewColumnInfos.removeAllViewColumnInfos();
				while (viewColumnIterator.hasMore())
				{
					addToList((ViewColumnInteraction)viewColumnIterator.next());
				}
				updateDisplay();
				
				// An empty list has no row to select, so a pending initial column waits for a
				// later load that has rows.
				if (0 < Items.Count && null != m_initialViewColumnInteraction)
				{
					// Must delay the selection until after the control is shown,
					// because loading may occur before the control is shown
					selectColumn(m_viewColumnInfos.getIndexOfViewColumnInfo(m_initialViewColumnInteraction));
					// Cleared so the initial selection applies once and later reloads keep their
					// own selection.
					m_initialViewColumnInteraction = null;
				}
			}
			else
			{
				Visible = false;
			}
		}
		
		// Move the column currently selected down one position.
		// Returns the ViewColumnInfo of the moved column.
		public virtual ViewColumnInfo moveCurrentColumnDown()
		{
			
			ViewColumnInfo viewColumnInfo = querySelectedColumnInfo();
			if (null != viewColumnInfo)
			{
				// The index is read before the move because the selection is lost when
				// updateDisplay rebuilds the rows.
				int viewColumnInfoIndex = SelectedItems[0].Index;
				m_viewColumnInfos.moveViewColumnInfoDown(viewColumnInfo);
				updateDisplay();
				// On the last row the move does nothing, and index + 1 then exceeds the range;
				// selectColumn clamps it to the last row.
				selectColumn(viewColumnInfoIndex + 1);
				
			}
			
			return viewColumnInfo;
		}
		
		// Move the column currently selected up one position.
		// Returns the ViewColumnInfo of the moved column.
		public virtual ViewColumnInfo moveCurrentColumnUp()
		{
			
			ViewColumnInfo viewColumnInfo = querySelectedColumnInfo();
			if (null != viewColumnInfo)
			{
				int viewColumnInfoIndex = SelectedItems[0].Index;
				m_viewColumnInfos.moveViewColumnInfoUp(viewColumnInfo);
				updateDisplay();
				// On the first row the move does nothing and index - 1 is -1; selectColumn treats
				// -1 as the first row.
				selectColumn(viewColumnInfoIndex - 1);
			}
			
			return viewColumnInfo;
		}
		
		// Delete the column currently selected.
		public virtual void  deleteCurrentColumn()
		{
			
			ViewColumnInfo viewColumnInfo = querySelectedColumnInfo();
			if (null != viewColumnInfo)
			{
				int viewColumnInfoIndex = SelectedItems[0].Index;
				
				// Delete both the ViewColumnInfo object in the _viewColumnInfos
				// collection, and the IOnViewColList_OC_Helper interactor
				// in the OnViewColList_OC.
				m_viewColumnInfos.deleteViewColumnInfo(viewColumnInfo);
				
				// Reloading refills the list from the model so the rows match the columns that
				// remain.
				load(m_interactor);
				
				if (0 < m_viewColumnInfos.NumViewColumnInfos)
				{
					// When the last row was deleted, its old index is now one past the end, so the
					// new last row is selected instead. For example, deleting row 4 of 5 selects
					// row 3.
					if (viewColumnInfoIndex > m_viewColumnInfos.NumViewColumnInfos - 1)
					{
						// Select the previous item, ie. the last item in the list
						// as we just deleted the last item.
						selectColumn(m_viewColumnInfos.NumViewColumnInfos - 1);
					}
					else
					{
						selectColumn(viewColumnInfoIndex);
					}
				}
			}
		}
		
		public virtual void  addViewColumn()
		{
			// Create new column and load dialog
			m_viewColumnInfos.addViewColumnInfo(new ViewColumnInfo(m_interactor.addViewColumn()));
			load(m_interactor);
			// The new column is appended, so it is always the last row.
			selectColumn(m_viewColumnInfos.NumViewColumnInfos - 1);
		}
		
		public virtual void  updateDisplay()
		{
			// Rebuilds every row from the collection; use refreshDisplay when only the text
			// changes.
			BeginUpdate();	// Makes drawing more efficient
			
			Items.Clear();
			for (int i = 0; i < m_viewColumnInfos.NumViewColumnInfos; ++i)
			{
				Items.Add(m_viewColumnInfos.getViewColumnInfoByIndex(i).DisplayName);
			}
			
			EndUpdate();	// Ensures proper drawing as per BeginUpdate
			
			// Notify that column has been inserted/deleted/moved so display
			// views can be updated, need to pass something that is not null
			// else the view dialog will assume the view edit property page
			// is visible.
			m_viewColumnActivateHandler(this, new ViewColumnChangeEvent(null));
		}
		
		/// <summary>
		/// Only updates text in place and needs the row count to equal the collection count
		/// already; it adds or removes no rows.
		/// </summary>
		public virtual void  refreshDisplay()
		{

			BeginUpdate();	// Makes drawing more efficient
			
			for (int i = 0; i < m_viewColumnInfos.NumViewColumnInfos; ++i)
			{
				Items[i].Text = m_viewColumnInfos.getViewColumnInfoByIndex(i).DisplayName;
			}
			
			EndUpdate();	// Ensures proper drawing as per BeginUpdate

		}
		
		private void  addToList(ViewColumnInteraction interactor)
		{
			m_viewColumnInfos.addViewColumnInfo(new ViewColumnInfo(interactor));
		}
		
		private void  onListClick(System.Object source, System.EventArgs event_Renamed)
		{
			// With MultiSelect off, this is false only when nothing is selected.
			if (1 == SelectedItems.Count)
			{
				m_viewColumnActivateHandler(this, new ViewColumnChangeEvent(m_viewColumnInfos.getViewColumnInfoByIndex(SelectedItems[0].Index).ViewColumn));
			}
		}
		
		private void  onListDblClick(System.Object source, System.EventArgs event_Renamed)
		{
			if (1 == SelectedItems.Count)
			{
				int resultOfWin32HitTest;
				
				//initialize the structure for win32 HitTestExInfo
				Win32Api.LVHITTESTINFO lvhitTestResults = new Win32Api.LVHITTESTINFO();
				
				// Get the x and y co-ordinates of the cursor position when the double click event occured
				Point place = new Point(Win32Api.User32.GetMessagePos() & 0xFFFF,
					(unchecked((int) 0xFFFF0000) & Win32Api.User32.GetMessagePos()) >> 16);
				
				// Convert these coordinates to be referenced from the listView's top left corner
				place = PointToClient(place);
				lvhitTestResults.pt_x = place.X;
				lvhitTestResults.pt_y = place.Y;
				
				// Call the win32 function and get the result of the call
				resultOfWin32HitTest = (Win32Api.User32.SendMessage(Handle.ToInt32(), Win32Api.User32.LVM_SUBITEMHITTEST, 0, lvhitTestResults));
				
				// If the cursor position is not in the listView, we don't need to do anything
				if (-1 != resultOfWin32HitTest)
				{
					// Determine which item was double-clicked
					int target = lvhitTestResults.iSubItem;
					
					// Get the bounding rectangle of the clicked on item. This includes its size and position
					Win32Api.RECT boundsOfItemClicked = new Win32Api.RECT();
					// The header item rectangle supplies the horizontal span of the clicked
					// column; its vertical position is replaced below.
					Win32Api.User32.SendMessage(Win32Api.User32.SendMessage(Handle.ToInt32(), Win32Api.User32.LVM_GETHEADER, 0, 0), Win32Api.User32.HDM_GETITEMRECT, target, boundsOfItemClicked);
					
					// Retrieve scroll position as it might not be 0 if the listView is scrolled
					Win32Api.SCROLLINFO scrollInfo = new Win32Api.SCROLLINFO();
					scrollInfo.cbSize = System.Runtime.InteropServices.Marshal.SizeOf((System.Object) scrollInfo);
					scrollInfo.fMask = Win32Api.User32.SIF_POS;
					Win32Api.User32.GetScrollInfo(Handle.ToInt32(), 0, scrollInfo);
					
					// Retrieve which item in the list was last selected
					int selectedColumn = SelectedItems[0].Index;
					System.Drawing.Rectangle boundsOfSelectedColumn = new System.Drawing.Rectangle(boundsOfItemClicked.left, boundsOfItemClicked.top, boundsOfItemClicked.right - boundsOfItemClicked.left, boundsOfItemClicked.top - boundsOfItemClicked.bottom);
					// The horizontal scroll position is subtracted so the edit box follows the
					// visible columns.
					boundsOfSelectedColumn.X -= scrollInfo.nPos;
					boundsOfSelectedColumn.Y = Items[selectedColumn].Bounds.Y;
					boundsOfSelectedColumn.Height = Items[selectedColumn].Bounds.Height;
					
					// The editor opens on the selected row, which the double click has already
					// selected.
					editExpression(selectedColumn, boundsOfSelectedColumn);
				}
			}
		}
		
		private void  onKeyUp(System.Object source, System.Windows.Forms.KeyEventArgs event_Renamed)
		{
			// Arrow keys and Space change the selection without a click, so they send the same
			// notification.
			if ((System.Windows.Forms.Keys.Down == event_Renamed.KeyData) ||
				(System.Windows.Forms.Keys.Up == event_Renamed.KeyData) ||
				(System.Windows.Forms.Keys.Space == event_Renamed.KeyData))
			{
				onListClick(source, event_Renamed);
			}
		}
		
		// Returns the ViewColumnInfo which is currently selected in _viewColumnInfos,
		// based on the currently selected item in the _listView.
		// Returns null if no item is selected in the _listView.
		private ViewColumnInfo querySelectedColumnInfo()
		{
			// The items are copied into an array so the single-selection rule can be asserted on a
			// count.
			ListViewItem[] viewTypeListItems = new ListViewItem[SelectedItems.Count];
			for (int i = 0; i < SelectedItems.Count; ++i)
			{
				viewTypeListItems[i] = SelectedItems[i];
			}
			System.Diagnostics.Debug.Assert(viewTypeListItems.Length <= 1, "Only one item can be selected at a time");
			ViewColumnInfo viewColumnInfo =
				(viewTypeListItems.Length > 0) ? m_viewColumnInfos.getViewColumnInfoByIndex(viewTypeListItems[0].Index) : null;
			return viewColumnInfo;
		}
		
		/// <summary>
		/// Needs at least one row. -1 maps to the first row and indices past the end map to the
		/// last row; any other value below -1 throws.
		/// </summary>
		private void  selectColumn(int selectedColumn)
		{
			
			// Give focus to the selected column list item ?
			ContainerControl ParentForm = FindForm();
			// Focus moves to the list so the selection shows as active.
			ParentForm.ActiveControl = this;
			
			int notifyColumn;
			
			if (- 1 == selectedColumn)
			{
				// Selected Type before switching to another page
				Items[0].Selected = true;
				notifyColumn = 0;
			}
			else if (Items.Count - 1 < selectedColumn)
			{
				// After delete of type, nothing selected
				Items[Items.Count - 1].Selected = true;
				notifyColumn = Items.Count - 1;
			}
			else
			{
				Items[selectedColumn].Selected = true;
				notifyColumn = selectedColumn;
			}
			
			// The listener is told about the row actually selected after clamping, not the index
			// that was asked for.
			m_viewColumnActivateHandler(this, new ViewColumnChangeEvent(m_viewColumnInfos.getViewColumnInfoByIndex(notifyColumn).ViewColumn));
		}
		
		private void  editExpression(int listItemIndex, System.Drawing.Rectangle bounds)
		{
			
			// Create and add the Edit 'box'
			m_edit = new System.Windows.Forms.TextBox();
			// The edit is committed when the box loses focus; there is no separate commit key.
			m_edit.Leave += m_onLeaveEditHandler;
			
			m_edit.Bounds = bounds;
			Controls.Add(m_edit);
			
			// Select the editBox
			ContainerControl ParentForm = FindForm();
			ParentForm.ActiveControl = m_edit;
			
			m_selectedViewColumnInteractor = m_viewColumnInfos.getViewColumnInfoByIndex(listItemIndex).ViewColumn;
			// The box starts with the current expression so the user edits it rather than retyping
			// it.
			m_edit.Text = m_selectedViewColumnInteractor.Expression;
		}
		
		private void  onLeaveEdit(System.Object source, System.EventArgs event_Renamed)
		{
			
			if (null != m_selectedViewColumnInteractor)
			{
				// The text is written back only while one row is still selected and inside the
				// collection; otherwise the edit box is dropped and the change is lost.
				if (1 == SelectedItems.Count && m_viewColumnInfos.NumViewColumnInfos > SelectedItems[0].Index)
				{
					int oldSelectedColumn = SelectedItems[0].Index;
					m_selectedViewColumnInteractor.Expression = m_edit.Text;
					m_selectedViewColumnInteractor = null;
					m_edit.Dispose();
					m_edit = null;
					
					// refreshDisplay clears nothing, so the old row index still refers to the same
					// row and can be reselected.
					refreshDisplay();
					Items[oldSelectedColumn].Selected = true;
				}
				else
				{
					m_edit.Dispose();
					m_edit = null;
				}
			}
		}
		
		/// <summary>
		/// Summary description for ViewColumnInfos.
		/// More precisely this stores a *list* of ViewColunmInfo.  It stores a list of 
		/// objects which each wrap a viewColumn.
		/// </summary>
		private class ViewColumnInfos
		{
			public virtual int NumViewColumnInfos
			{
				get
				{
					return m_viewColumnInfoStore.Count;
				}
				
			}
			private System.Collections.ArrayList m_viewColumnInfoStore;
			private ViewColumnList enclosingInstance;
			public ViewColumnList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(ViewColumnList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			
			// Constructors, Factories and Destructors
			
			public ViewColumnInfos(ViewColumnList enclosingInstance)
			{
				InitBlock(enclosingInstance);
				
				m_viewColumnInfoStore = new System.Collections.ArrayList(10);
			}
			
			// Actions
			
			public virtual void  addViewColumnInfo(ViewColumnInfo newViewColumnInfo)
			{
				m_viewColumnInfoStore.Add(newViewColumnInfo);
			}
			
			public virtual void  deleteViewColumnInfo(ViewColumnInfo viewColumnInfo)
			{
				removeViewColumnInfo(viewColumnInfo);
			}
			
			public virtual int getIndexOfViewColumnInfo(ViewColumnInfo viewColumnInfo)
			{
				return m_viewColumnInfoStore.IndexOf(viewColumnInfo);
			}
			
			public virtual int getIndexOfViewColumnInfo(ViewColumnInteraction viewColumnInteractor)
			{
				int index = - 1;
				for (int i = 0; i < m_viewColumnInfoStore.Count; ++i)
				{
					// Matches by column name and returns the first hit, so with duplicate names
					// the earliest one wins; returns -1 when none match.
					if (Equals(viewColumnInteractor.Name, ((ViewColumnInfo) m_viewColumnInfoStore[i]).ViewColumn.Name))
					{
						index = i;
						break;
					}
				}
				
				return index;
			}
			
			public virtual ViewColumnInfo getViewColumnInfoByIndex(int index)
			{
				return (ViewColumnInfo) m_viewColumnInfoStore[index];
			}
			
			public virtual void  moveViewColumnInfoDown(ViewColumnInfo viewColumnInfo)
			{
				
				int oldIndex = m_viewColumnInfoStore.IndexOf(viewColumnInfo);
				
				// The last entry cannot move down, so the call does nothing there.
				if (oldIndex + 1 < m_viewColumnInfoStore.Count)
				{
					
					// First swap the actual ViewColumns on OnViewColumn.
					viewColumnInfo.ViewColumn.swap(getViewColumnInfoByIndex(oldIndex + 1).ViewColumn);
					
					// Then swap the corresponding ViewColumnInfos
					m_viewColumnInfoStore.RemoveAt(oldIndex);
					m_viewColumnInfoStore.Insert(oldIndex + 1, viewColumnInfo);
				}
			}
			
			public virtual void  moveViewColumnInfoUp(ViewColumnInfo viewColumnInfo)
			{
				
				int oldIndex = m_viewColumnInfoStore.IndexOf(viewColumnInfo);
				
				// The first entry cannot move up. An entry that is not found gives -1, which also
				// passes this check.
				if (0 != oldIndex)
				{
					
					// First swap the actual ViewColumns on OnViewColumn.
					viewColumnInfo.ViewColumn.swap(getViewColumnInfoByIndex(oldIndex - 1).ViewColumn);
					
					// Then swap the corresponding ViewColumnInfos
					m_viewColumnInfoStore.RemoveAt(oldIndex);
					m_viewColumnInfoStore.Insert(oldIndex - 1, viewColumnInfo);
				}
			}
			
			public virtual void  removeAllViewColumnInfos()
			{
				
				int i = 0;
				// The count is captured once because each pass removes entry 0 and the list
				// shrinks.
				for (int end = m_viewColumnInfoStore.Count; i < end; ++i)
				{
					removeViewColumnInfo(getViewColumnInfoByIndex(0));
				}
			}
			
			// Misc Internal Methods
			private void  removeViewColumnInfo(ViewColumnInfo viewColumnInfo)
			{
				// First remove the corresponding viewColumn from the underlying
				// OnView.m_viewColumns list.
				viewColumnInfo.ViewColumn.View.removeViewColumn(viewColumnInfo.ViewColumn);
				
				// Now remove the corresponding ViewColumnInfo from this collection.
				SupportClass.VectorRemoveElement(m_viewColumnInfoStore, viewColumnInfo);
			}
		}
	}
}
