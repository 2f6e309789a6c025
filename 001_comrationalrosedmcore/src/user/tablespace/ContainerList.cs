/*
 * Shows a tablespace's containers in a details-view ListView, one row per container. The file name
 * column is always present; initial, maximum and extent (or file growth) size columns appear only
 * when the database reports support for them. load pulls the containers from the tablespace
 * interactor into a ContainerInfos list whose order matches the row order; updateDisplay rebuilds
 * the rows from that list, and refreshDisplay rewrites the text of the existing rows. File names
 * are edited through the ListView's own label editing. A click on a size cell hit-tests the column
 * through Win32 messages and lays a TextBox or ComboBox over the cell; when it loses focus, its
 * value is written to the container, and edits also call the data-changed handler passed to the
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.util;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.tablespace
{
	public class ContainerList : System.Windows.Forms.ListView
	{
		/// <summary>
		/// Fixed pixel widths used when the size columns are added. The file name column is
		/// narrowed by the resource-supplied widths instead, so the two sets of numbers can differ.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public const int INITIAL_SIZE_COLUMN_WIDTH = 60;
			public const int MAX_SIZE_COLUMN_WIDTH     = 75;
			public const int EXTENT_SIZE_COLUMN_WIDTH  = 70;
		}
	
		private ITablespaceInteraction m_interactor;
		private ContainerInfos   m_containerInfos;
		private bool             m_hasInitialSizeColumn;
		private bool             m_hasMaxSizeColumn;
		private bool             m_hasExtentSizeColumn;
		/// <summary>
		/// Value of a container's MaxSize that means no limit. It is shown and edited as the
		/// localized unlimited text rather than as a number.
		/// </summary>
		private int              UNLIMITED                  = -1;
		/// <summary>
		/// Marks a size column the database does not support. editCell compares clicked column
		/// numbers minus one, which are never below -1, so this value never matches a click.
		/// </summary>
		private int              COLUMN_NOT_SUPPORTED_INDEX = -2;
		/// <summary>
		/// Zero-based position among the size columns only, excluding the file name column. The
		/// matching ListView sub-item is this value plus one.
		/// </summary>
		private int              m_initialSizeColumnIndex;
		private int              m_maxSizeColumnIndex;
		private int              m_extentSizeColumnIndex;
		/// <summary>
		/// Container whose cell is being edited. It is set when an editor opens and read by the
		/// Leave handlers, which clear it after committing.
		/// </summary>
		private IContainerInteraction m_selectedContainerInteractor;
		/// <summary>
		/// The Leave handlers are kept as fields so each newly created editor can be subscribed to
		/// the same delegate instance.
		/// </summary>
		private EventHandler     m_onLeaveExtentSizeEditHandler;
		private EventHandler     m_onLeaveMaxSizeEditHandler;
		private EventHandler     m_onLeaveInitialSizeEditHandler;
		/// <summary>
		/// Editor shared by the initial size and extent size cells; only one in-place editor is
		/// expected at a time.
		/// </summary>
		private TextBox          m_edit;
		private ComboBox         m_comboBox;
		private EventHandler     m_dataChangedEventHandler;
		
		/// <summary>
		/// Positions the list under the given point inside theControl and sizes it to fill the rest
		/// of the parent, using offsets from localized resources. It then builds the columns and
		/// adds itself to theControl. The interactor is used here only to query column support;
		/// load supplies the interactor that is kept.
		/// </summary>
		public ContainerList(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition, ITablespaceInteraction interactor, EventHandler dataChangedEventHandler)
		{
			m_dataChangedEventHandler         = dataChangedEventHandler;
			m_onLeaveExtentSizeEditHandler    = new EventHandler(onLeaveExtentSizeEdit);
			m_onLeaveMaxSizeEditHandler       = new EventHandler(onLeaveMaxSizeEdit);
			m_onLeaveInitialSizeEditHandler   = new EventHandler(onLeaveInitialSizeEdit);
			ResourceLoader resourceLoader     = GUIResources.queryGUIResources().queryResourceLoader();
	    
			// Despite the variable name, the list is anchored to all four edges, so it stretches
			// with its parent.
			System.Windows.Forms.AnchorStyles anchorLeftAndTop    = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom
																				| System.Windows.Forms.AnchorStyles.Right
																				| System.Windows.Forms.AnchorStyles.Left
																				| System.Windows.Forms.AnchorStyles.Top);
			this.Anchor = anchorLeftAndTop;		
	
			this.Location    = new System.Drawing.Point(elementPosition.X,
														elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTLIST_LABEL_OFFSET_Y, 33));
	      	
			this.Size        = new System.Drawing.Size(theControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTLIST_LABEL_WIDTH_DELTA, 10),
													   theControl.Height - elementPosition.Y - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTLIST_LABEL_HEIGHT_DELTA, 33));
	
			this.TabStop     = true;
			this.TabIndex    = 38;
		
			this.Anchor      = anchorLeftAndTop;
			
			HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			View = System.Windows.Forms.View.Details;
			MultiSelect = false;
			FullRowSelect = true;
			LabelEdit = true;
			HideSelection = false;
			Sorting = System.Windows.Forms.SortOrder.None;
			// AfterLabelEdit handles file name edits; Click starts in-place editing of the size
			// columns.
			AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.onAfterLabelEdit);
			Click += new System.EventHandler(this.onClicked);
		
			// Calculate the width of the file name column depending on
			// support for size columns
			int fileNameWidth = 300;
			// Example with every size column supported and the default widths: 300 - 70 - 75 - 60
			// leaves 95 pixels for the file name.
			if (interactor.Database.querySupportsContainerExtentSize())
				fileNameWidth -= resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTLIST_EXTENT_COL_WIDTH, 70);

			if (interactor.Database.querySupportsContainerMaxSize())
				fileNameWidth -= resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTLIST_MAX_COL_WIDTH, 75);
	                
			if (interactor.Database.querySupportsContainerInitSize())
				fileNameWidth -= resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTLIST_INITIAL_COL_WIDTH, 60);
		
			Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.FILE_NAME_COLUMN_TEXT),
							fileNameWidth, HorizontalAlignment.Left);
		
			// Counts only the size columns, so the first supported size column gets index 0
			// whichever columns are missing. For example, if only max and extent are supported,
			// they get 0 and 1.
			int index = 0;
			
			if (interactor.Database.querySupportsContainerInitSize())
			{
				Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIAL_SIZE_COLUMN_TEXT),
					   				ControlPropertyConsts_Fields.INITIAL_SIZE_COLUMN_WIDTH, HorizontalAlignment.Left);
	    			
				m_hasInitialSizeColumn   = true;
				m_initialSizeColumnIndex = index++;
			}
			else
				m_initialSizeColumnIndex = COLUMN_NOT_SUPPORTED_INDEX;
	            
			if (interactor.Database.querySupportsContainerMaxSize())
			{
				Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.MAXIMUM_SIZE_COLUMN_TEXT),
					   				ControlPropertyConsts_Fields.MAX_SIZE_COLUMN_WIDTH, HorizontalAlignment.Left);
	    			
				m_hasMaxSizeColumn   = true;
				m_maxSizeColumnIndex = index++;
			}
		else
			m_maxSizeColumnIndex = COLUMN_NOT_SUPPORTED_INDEX;

		if (interactor.Database.querySupportsContainerExtentSize())
		{
			System.Text.StringBuilder text             = new System.Text.StringBuilder();
			// The database picks the wording: a value of 1 selects the extent size label, and any
			// other value selects the file growth label.
			if (1 == interactor.Database.queryExtentSizeTerminology())
				// Use the terminology "Extent Size"
				text.Append(resourceLoader.queryString(LocalizedResourcesConsts_Fields.EXTENT_SIZE_COLUMN_TEXT));
			else
				// Use the terminology "File Growth"
				text.Append(resourceLoader.queryString(LocalizedResourcesConsts_Fields.FILE_GROWTH_COLUMN_TEXT));

				Columns.Add(text.ToString(), ControlPropertyConsts_Fields.EXTENT_SIZE_COLUMN_WIDTH,
									HorizontalAlignment.Left);
				
				m_extentSizeColumnIndex   = index++;
				m_hasExtentSizeColumn     = true;
			}
			else
				m_extentSizeColumnIndex = COLUMN_NOT_SUPPORTED_INDEX;
	
			theControl.Controls.Add(this);
		}
		
		public virtual void dispose()
		{
			Dispose();
		}

		/// <summary>
		/// Replaces the kept interactor and rebuilds the ContainerInfos list from its Containers
		/// iterator, in iteration order, then redraws every row. deleteCurrentContainer and
		/// addContainer call it to resynchronize with the tablespace.
		/// </summary>
		public virtual void load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction) interactor;

			m_containerInfos = new ContainerInfos(this);
			IContainerIterator iter = m_interactor.Containers;

			Items.Clear();

			// Clear out contents of ContainerInfo objects from the table view 
			m_containerInfos.removeAllContainerInfos();

			while (iter.hasMore())
	  			addToList(iter.next());
	  
	  		updateDisplay();
		}
		
		/// <summary>
		/// Clears and recreates every row, so the current selection is lost. Each row gets one
		/// sub-item per supported size column, in column order; refreshDisplay later depends on
		/// these sub-items existing.
		/// </summary>
		public virtual void updateDisplay()
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
	    
			Items.Clear();
			
			for (int i = 0; i < m_containerInfos.NumContainerInfos; i++)
			{
				System.Windows.Forms.ListViewItem item = Items.Add((m_containerInfos.getContainerInfoByIndex(i)).DisplayName);
		
				if (m_hasInitialSizeColumn)
				{
					// The sub-item index is the column index plus one because sub-item 0 is the
					// row's own file name text.
					item.SubItems.Insert(m_initialSizeColumnIndex+1, new System.Windows.Forms.ListViewItem.ListViewSubItem());
					item.SubItems[m_initialSizeColumnIndex+1].Text = System.Convert.ToString((m_containerInfos.getContainerInfoByIndex(i)).Container.InitSize);
				}
	      	
				if (m_hasMaxSizeColumn)
				{
					int size = (m_containerInfos.getContainerInfoByIndex(i)).Container.MaxSize;
					if (UNLIMITED == size)
					{
						item.SubItems.Insert(m_maxSizeColumnIndex+1, new System.Windows.Forms.ListViewItem.ListViewSubItem());
						item.SubItems[m_maxSizeColumnIndex+1].Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNLIMITED_MAXIMUM_SIZE_TEXT);
					}
					else
					{
						item.SubItems.Insert(m_maxSizeColumnIndex+1, new System.Windows.Forms.ListViewItem.ListViewSubItem());
						item.SubItems[m_maxSizeColumnIndex+1].Text = System.Convert.ToString(size);
					}
				}
						
				if (m_hasExtentSizeColumn)
				{
					item.SubItems.Insert(m_extentSizeColumnIndex+1, new System.Windows.Forms.ListViewItem.ListViewSubItem());
					item.SubItems[m_extentSizeColumnIndex+1].Text = System.Convert.ToString((m_containerInfos.getContainerInfoByIndex(i)).Container.ExtentSize);
				}
			}
		}
		
		
		/// <summary>
		/// Deletes the selected container, which also removes it from its tablespace, then reloads
		/// and keeps the selection near the same spot. For example, with three rows and the last
		/// one (index 2) deleted, two remain, and since 2 &gt; 1, row 1 is selected. Nothing
		/// happens when no row is selected.
		/// </summary>
		public virtual void deleteCurrentContainer()
		{
			ContainerInfo containerInfo = querySelectedContainerInfo();

			if (containerInfo != null)
			{
				int index = SelectedItems[0].Index;

				m_containerInfos.deleteContainerInfo(containerInfo);
				load(m_interactor);
				
				if (0 < m_containerInfos.NumContainerInfos)
		    		if (index > m_containerInfos.NumContainerInfos - 1)
						selectContainer(m_containerInfos.NumContainerInfos - 1);
		    		else
						selectContainer(index);
		    }
		}	
		
		/// <summary>
		/// Asks the interactor to create a container, reloads the list from the tablespace, and
		/// selects the last row.
		/// </summary>
		public virtual void addContainer()
		{
			m_containerInfos.addContainerInfo(new ContainerInfo(m_interactor.addContainer()));
			load(m_interactor);
			selectContainer(m_containerInfos.NumContainerInfos-1);
		}

		~ContainerList()
		{
		}
		
		// private

		private void onAfterLabelEdit(object source, System.Windows.Forms.LabelEditEventArgs event_Renamed)
		{
			if (1 == SelectedItems.Count && (m_containerInfos.NumContainerInfos > SelectedItems[0].Index) && (null != event_Renamed.Label))
			{
				m_containerInfos.getContainerInfoByIndex(SelectedItems[0].Index).Container.FileName =  event_Renamed.Label;

				// Notify listener that the data has changed
				m_dataChangedEventHandler(this, new System.EventArgs()); 
			}
		}
		
		private void addToList(IContainerInteraction interactor)
		{
			m_containerInfos.addContainerInfo(new ContainerInfo(interactor));
		}

		/// <summary>
		/// Returns the ContainerInfo for the first selected row, or null when nothing is selected.
		/// It relies on row indexes matching positions in the ContainerInfos list.
		/// </summary>
		private ContainerInfo querySelectedContainerInfo()
		{
			System.Windows.Forms.ListViewItem[] selectedItems = new System.Windows.Forms.ListViewItem[SelectedItems.Count];
			
			for (int i = 0; i < SelectedItems.Count; i++)
				selectedItems[i] = SelectedItems[i];

			ContainerInfo container = selectedItems.Length > 0 ? m_containerInfos.getContainerInfoByIndex(selectedItems[0].Index) : null;

			return container;
		}
		
		/// <summary>
		/// The argument is a row index despite its name. A value of -1 selects the first row, and
		/// an index past the end selects the last row. Focus is taken first so the list is the
		/// active control while the row is selected.
		/// </summary>
		private void selectContainer(int selectedColumn)
		{
			Focus();
			
			if (-1 == selectedColumn)
				Items[0].Selected = true;
			else if (Items.Count - 1 < selectedColumn)
				Items[Items.Count - 1].Selected = true;
			else
				Items[selectedColumn].Selected = true;
		}
		
		//-------------------------------------------------------------------------
		// In Place Editing Methods
		//-------------------------------------------------------------------------

		// This method uses Win32 API call to get the column click occurred on.
		// This will only work for selected row!
		private void onClicked(object source, System.EventArgs event_Renamed)
		{
			if (1 == SelectedItems.Count)  // make sure there is a selected row
			{
				// Get client coordinates for the mouse click.
				System.Drawing.Point pt = new System.Drawing.Point();
				// GetMessagePos packs the screen position of the last message, with X in the low
				// 16 bits and Y in the high 16 bits. The position is converted to client
				// coordinates below for the hit test.
				pt.X = 0xFFFF & Win32Api.User32.GetMessagePos();
				pt.Y = (int) ((0xFFFF0000 & Win32Api.User32.GetMessagePos()) >> 16);
				pt = PointToClient(pt);
			
				Win32Api.LVHITTESTINFO info = new Win32Api.LVHITTESTINFO();
				info.pt_x = pt.X;
				info.pt_y = pt.Y;

				// Obtain the id of the item on which a mouse button was
				// clicked. A return of -1 means no item.
				if ( Win32Api.User32.SendMessage((uint) Handle.ToInt32(), Win32Api.ListCtrlMessages.LVM_SUBITEMHITTEST, 0, ref info) != -1)
				{
					int subItem = info.iSubItem;
			
					// Obtain the bounding rectangle of a specified subitem of the item
					Win32Api.RECT itemRect = new Win32Api.RECT();
					// LVM_GETHEADER returns the header control's handle. HDM_GETITEMRECT is then
					// sent to the header to get that column's rectangle, which supplies the cell's
					// left edge and width.
					Win32Api.User32.SendMessage((uint) Win32Api.User32.SendMessage(Handle.ToInt32(), Win32Api.ListCtrlMessages.LVM_GETHEADER, 0, 0), Win32Api.ListCtrlMessages.HDM_GETITEMRECT, subItem, ref itemRect);

					Win32Api.SCROLLINFO si = new Win32Api.SCROLLINFO();
					si.cbSize = Marshal.SizeOf(si);
					si.fMask  = Win32Api.User32.SIF_POS;
					// Scroll bar 0 is the horizontal bar. Its position is subtracted below because
					// the header rectangle does not account for horizontal scrolling, and without
					// this the editor would be drawn offset.
					Win32Api.User32.GetScrollInfo(Handle.ToInt32(), 0, si);

					// Note: this only works because we obtained the bounding rectangle
					// of a single selected item.  If multiple items were selected,
					// this would have to be iterated for selectedItems.
					int selectedIndex = SelectedItems[0].Index;
					System.Drawing.Rectangle bounds = new Rectangle(itemRect.left, itemRect.top, itemRect.right - itemRect.left, itemRect.top - itemRect.bottom);  
					bounds.X -= si.nPos;
					// The vertical position and height come from the selected row's bounds, so the
					// editor covers exactly that row's cell.
					bounds.Y = Items[selectedIndex].Bounds.Y;
					bounds.Height = Items[selectedIndex].Bounds.Height;
				
					editCell(selectedIndex, subItem, bounds);
				}	
			}
		}	
		
		/// <summary>
		/// Converts the clicked sub-item into a size column index by subtracting one, then opens
		/// the matching editor. For example, with initial and max supported, a click on sub-item 2
		/// gives 1, which matches the max column. Sub-item 0, the file name, gives -1 and matches
		/// nothing, so it is left to label editing.
		/// </summary>
		private void editCell(int listItemIndex, int whichColumn, System.Drawing.Rectangle bounds)
		{
			// Modify column value to make allow testing for specific column.
			// The extra column is added to accommodate the space used for the
			// row position (which column 0 is taking the place of!
			int columnValue = whichColumn - 1;
		
			if (m_initialSizeColumnIndex == columnValue)
				editInitialSize(listItemIndex, bounds);
			else if (m_maxSizeColumnIndex == columnValue)
				editMaxSize(listItemIndex, bounds);
			else if (m_extentSizeColumnIndex == columnValue)
				editExtentSize(listItemIndex, bounds);
		}

		private void editInitialSize(int listItemIndex, System.Drawing.Rectangle bounds)
		{
			m_edit           = new System.Windows.Forms.TextBox();
			m_edit.Leave    += m_onLeaveInitialSizeEditHandler;
			m_edit.Bounds    = bounds;
			Controls.Add(m_edit);
			// Making the TextBox the form's active control gives it focus, so its Leave event
			// fires when the user moves elsewhere, which commits the edit.
			m_edit.FindForm().ActiveControl = m_edit;

			m_selectedContainerInteractor = m_containerInfos.getContainerInfoByIndex(listItemIndex).Container;
			m_edit.Text = System.Convert.ToString(m_selectedContainerInteractor.InitSize);
			// TextChanged is subscribed only after the current value is loaded, so filling in the
			// editor does not report a data change.
			m_edit.TextChanged += m_dataChangedEventHandler;
		}

		private void editMaxSize(int listItemIndex, System.Drawing.Rectangle bounds)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_comboBox = new System.Windows.Forms.ComboBox();
			m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			// The unlimited entry is the only item, so SelectedIndex 0 always means unlimited. The
			// DropDown style still lets the user type a number.
			m_comboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNLIMITED_MAXIMUM_SIZE_TEXT));
			m_comboBox.Leave    += m_onLeaveMaxSizeEditHandler;
			m_comboBox.Bounds    = bounds;
			Controls.Add(m_comboBox);
			m_comboBox.FindForm().ActiveControl = m_comboBox;

			m_selectedContainerInteractor = m_containerInfos.getContainerInfoByIndex(listItemIndex).Container;

			int size = m_selectedContainerInteractor.MaxSize;
			if (UNLIMITED == size)
				m_comboBox.SelectedIndex = 0;
			else
				m_comboBox.Text = System.Convert.ToString(size);

			m_comboBox.TextChanged += m_dataChangedEventHandler;
		}
		
		private void editExtentSize(int listItemIndex, System.Drawing.Rectangle bounds)
		{
			m_edit           = new System.Windows.Forms.TextBox();
			m_edit.Leave    += m_onLeaveExtentSizeEditHandler;
			m_edit.Bounds    = bounds;
			Controls.Add(m_edit);
			m_edit.FindForm().ActiveControl = m_edit;

			m_selectedContainerInteractor = m_containerInfos.getContainerInfoByIndex(listItemIndex).Container;
			m_edit.Text = System.Convert.ToString(m_selectedContainerInteractor.ExtentSize);
			m_edit.TextChanged += m_dataChangedEventHandler;
		}

		/// <summary>
		/// Commits only while an editor is open and exactly one valid row is selected. Text that
		/// cannot be parsed as an integer becomes 0. The editor is then disposed, the rows are
		/// updated in place, and the same row is selected again. In every other case where an edit
		/// is open, the editor is discarded without writing anything.
		/// </summary>
		private void onLeaveInitialSizeEdit(object source, System.EventArgs event_Renamed)
		{
			if (null != m_selectedContainerInteractor)
				if (1 == SelectedItems.Count && (m_containerInfos.NumContainerInfos > SelectedItems[0].Index))
				{
					int selectedIndex = SelectedItems[0].Index;

					try
					{
						m_selectedContainerInteractor.InitSize = System.Int32.Parse(m_edit.Text);
					}
					catch (System.Exception)
					{
						m_selectedContainerInteractor.InitSize = 0;
					}

					m_selectedContainerInteractor = null;
					m_edit.Dispose();
					m_edit = null;

					refreshDisplay();
					Items[selectedIndex].Selected = true;
				}	
				else
				{
					m_edit.Dispose();
					m_edit = null;
				}	
		}
		
		private void onLeaveMaxSizeEdit(object source, System.EventArgs event_Renamed)
		{
			if (null != m_selectedContainerInteractor)
				if (1 == SelectedItems.Count && m_containerInfos.NumContainerInfos > SelectedItems[0].Index)
				{
					int selectedIndex = SelectedItems[0].Index;

					// Choosing the unlimited entry stores UNLIMITED (-1). Otherwise the typed text
					// is parsed, and text that is not a number becomes 0.
					if (0 == m_comboBox.SelectedIndex)
						m_selectedContainerInteractor.MaxSize = UNLIMITED;
					else
					{	
						try
						{
							m_selectedContainerInteractor.MaxSize = System.Int32.Parse(m_comboBox.Text);
						}
						catch (System.Exception)
						{	
							m_selectedContainerInteractor.MaxSize = 0;
						}	
					}	

					m_selectedContainerInteractor = null;
					m_comboBox.Dispose();
					m_comboBox = null;

					refreshDisplay();
					Items[selectedIndex].Selected = true;
				}	
				else
				{
					m_comboBox.Dispose();
					m_comboBox = null;
				}	
		}	

		/// <summary>
		/// Same commit rules as the initial size editor, applied to ExtentSize.
		/// </summary>
		private void onLeaveExtentSizeEdit(object source, System.EventArgs event_Renamed)
		{
			if (null != m_selectedContainerInteractor)
				if (1 == SelectedItems.Count && m_containerInfos.NumContainerInfos > SelectedItems[0].Index)
				{
					int selectedIndex = SelectedItems[0].Index;

					try
					{
						m_selectedContainerInteractor.ExtentSize = System.Int32.Parse(m_edit.Text);
					}
					catch (System.Exception)
					{
						m_selectedContainerInteractor.ExtentSize = 0;
					}

					m_selectedContainerInteractor = null;
					m_edit.Dispose();
					m_edit = null;

					refreshDisplay();
					Items[selectedIndex].Selected = true;
				}
				else
				{
					m_edit.Dispose();
					m_edit = null;
				}	
		}	

		/// <summary>
		/// Rewrites the text of the existing rows without adding or removing any, so the selection
		/// survives. It assumes the rows and sub-items built by updateDisplay still match the
		/// ContainerInfos list in count. BeginUpdate and EndUpdate prevent a repaint for each cell
		/// changed.
		/// </summary>
		public virtual void refreshDisplay()
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
	    
			BeginUpdate();
			
			for (int i = 0; i < m_containerInfos.NumContainerInfos; i++)
			{
				System.Windows.Forms.ListViewItem item = Items[i];
				item.Text = (m_containerInfos.getContainerInfoByIndex(i)).DisplayName;
		
				if (m_hasInitialSizeColumn)
					item.SubItems[m_initialSizeColumnIndex+1].Text = System.Convert.ToString((m_containerInfos.getContainerInfoByIndex(i)).Container.InitSize);

				if (m_hasMaxSizeColumn)
				{
					int size = (m_containerInfos.getContainerInfoByIndex(i)).Container.MaxSize;
					if (UNLIMITED == size)
						item.SubItems[m_maxSizeColumnIndex+1].Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNLIMITED_MAXIMUM_SIZE_TEXT);
					else
						item.SubItems[m_maxSizeColumnIndex+1].Text = System.Convert.ToString(size);
				}
						
				if (m_hasExtentSizeColumn)
					item.SubItems[m_extentSizeColumnIndex+1].Text = System.Convert.ToString((m_containerInfos.getContainerInfoByIndex(i)).Container.ExtentSize);
			}
			
			EndUpdate();
		}

		//-------------------------------------------------------------------------
		// Containers list whose elements are ContainerInfo
		//-------------------------------------------------------------------------
		private class ContainerInfos
		{
			private ContainerList enclosingInstance;
			public ContainerList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual int NumContainerInfos
			{
				get
				{
					return m_containerInfos.Count;
				}
				
			}
			private System.Collections.ArrayList m_containerInfos;
			
			public ContainerInfos(ContainerList enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_containerInfos = new System.Collections.ArrayList(10);
			}
			
			public virtual void addContainerInfo(ContainerInfo newContainerInfo)
			{
				m_containerInfos.Add(newContainerInfo);
			}
			
			public virtual void deleteContainerInfo(ContainerInfo containerInfo)
			{
				removeContainerInfo(containerInfo);
			}
			
			public virtual int getIndexOfContainerInfo(ContainerInfo containerInfo)
			{
				return(m_containerInfos.IndexOf(containerInfo));
			}
			
			public virtual ContainerInfo getContainerInfoByIndex(int index)
			{
				return((ContainerInfo)m_containerInfos[index]);
			}
			
			public virtual void removeAllContainerInfos()
			{
				// The count is read once, and element 0 is fetched on each pass because each
				// removal shifts the remaining entries down; three entries mean three removals at
				// index 0.
				for (int count = m_containerInfos.Count, tIndex = 0; tIndex < count; tIndex++)
					removeContainerInfo(getContainerInfoByIndex(0));
			}
			
			/// <summary>
			/// Removes the container from its tablespace before passing the entry and the backing
			/// list to SupportClass.VectorRemoveElement, so deleting a row also changes the model,
			/// not only the view.
			/// </summary>
			private void removeContainerInfo(ContainerInfo containerInfo)
			{ 
				containerInfo.Container.Tablespace.removeContainer(containerInfo.Container);
				SupportClass.VectorRemoveElement(m_containerInfos, containerInfo);
			}
			
			private void InitBlock(ContainerList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
	}
}
