/*
 * Builds and runs a two-list editor for choosing and ordering the columns of a key constraint on a
 * tab page. The constructor lays out a sorted list of available columns, a list of key columns,
 * Add and Remove buttons and an up/down toolbar, all created disabled. load takes an
 * IKeyConstraintInteraction, fills the key list from its KeyList iterator and the available list
 * from the candidate keys that are not already keys, then sets which controls are enabled. Each
 * handler changes the model through that same interactor, mirrors the change in the list boxes and
 * calls onDataChange. Both lists hold ColumnListViewItem wrappers whose ToString is the column
 * name, and the display and the name match in load both rely on it.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.util;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.table
{
	/// <summary>
	/// A GUIElement for the key constraints page; load must run before the button handlers because
	/// they all use the interactor that load stores.
	/// </summary>
	public class KeyList:GUIElement
	{
		/// <summary>
		/// Returns the fixed 118 from ElementConsts_Fields and not any size read from resources, so
		/// the page's layout of this element does not follow a resized list box.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return ElementConsts_Fields.THIS_ELEMENT_HEIGHT;
			}
			
		}
        /// <summary>  Creates an instance of a KeyList object
		/// 
		/// </summary>
		/// <returns> 
		/// </returns>
		public KeyList(KeyConstraintsPage theTabPage, Point elementPosition)
		{
			
			m_propertyPage = theTabPage;
			
			// Every control starts disabled, and only enableControls (called from load) turns them
			// on, so a page that never calls load shows an inert element.
			m_upToolBarButton = new ToolBarButton();
			m_downToolBarButton = new ToolBarButton();
			ImageList imageList = new ImageList();
			m_toolBar = new ToolBar();
			m_addButton = new Button();
			m_removeButton = new Button();
			m_columnsLabel = new Label();
			m_keyColumnsLabel = new Label();
			m_columnsListBox = new ListBox();
			m_keyColumnsListBox = new ListBox();

			// Each size and offset below comes from this loader by a resource key together with a
			// literal number.
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();

			// Up tool bar button
			m_upToolBarButton.ImageIndex = 0;
			// Image indices 0 and 1 match the order the up and down icons are added to the image
			// list below, and onClickToolBarButton tells the buttons apart by this index.
			m_upToolBarButton.Enabled = false;

			// Down tool bar button
			m_downToolBarButton.ImageIndex = 1;
			m_downToolBarButton.Enabled = false;

			// Tool bar
			m_toolBar.Dock = DockStyle.None;
			// The toolbar's x is counted back from the page's right edge, e.g. a page 400 wide
			// with offset 49 puts it at x 351, and the top-right anchor keeps it there when the
			// page is resized.
			m_toolBar.Location = new Point(theTabPage.Width - rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_TOOLBAR_RIGHT_OFFSET, 49), elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_TOOLBAR_LOC_OFFSET_Y, 1));
			m_toolBar.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_TOOLBAR_SIZE_X, 64), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_TOOLBAR_SIZE_Y, 32));
			m_toolBar.TabIndex = 28;
			m_toolBar.Enabled = false;
			m_toolBar.AutoSize = true;
			// Both buttons share the single ButtonClick handler, which dispatches on the clicked
			// button's ImageIndex.
			m_toolBar.Buttons.AddRange(new ToolBarButton[]{m_upToolBarButton, m_downToolBarButton});
			m_toolBar.ButtonSize = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_TOOLBAR_BTN_SIZE, 15), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_TOOLBAR_BTN_SIZE, 15));
			m_toolBar.Divider = false;
			m_toolBar.Wrappable = false;
			m_toolBar.ButtonClick += new ToolBarButtonClickEventHandler(this.onClickToolBarButton);
			m_toolBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			m_toolBar.Appearance = ToolBarAppearance.Flat;
			// The icons are kept in fields so that dispose can release their handles later.
			m_upArrowIcon = rl.queryIcon(LocalizedResourcesConsts_Fields.UP_ARROW_ICON);
			m_downArrowIcon = rl.queryIcon(LocalizedResourcesConsts_Fields.DOWN_ARROW_ICON);
			imageList.ImageSize = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_IMAGE_SIZE, 15), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_IMAGE_SIZE, 15));
			imageList.Images.Add(m_upArrowIcon);
			imageList.Images.Add(m_downArrowIcon);
			m_toolBar.ImageList = imageList;

			// Add Button
			m_addButton.Location = new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_ADDBTN_LOC_X, 150), elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_ADDBTN_OFFSET_Y, 39));
			m_addButton.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_ADDBTN_WIDTH, 75), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_ADDBTN_HEIGHT, 23));
			m_addButton.TabIndex = 22;
			m_addButton.Enabled = false;
			m_addButton.Text = rl.queryString(LocalizedResourcesConsts_Fields.ADD_WITH_ARROW_BUTTON_TEXT);
			m_addButton.Click += new EventHandler(this.onClickAdd);
			
			// Remove Button
			m_removeButton.Location = new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_RMVBTN_LOC_X, 150), elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_RMVBTN_OFFSET_Y, 77));
			m_removeButton.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_RMVBTN_WIDTH, 75), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_RMVBTN_HEIGHT, 23));
			m_removeButton.TabIndex = 24;
			m_removeButton.Enabled = false;
			m_removeButton.Text = rl.queryString(LocalizedResourcesConsts_Fields.REMOVE_WITH_ARROW_BUTTON_TEXT);
			m_removeButton.Click += new EventHandler(this.onClickRemove);

			// Columns Label
			m_columnsLabel.Location = new Point(elementPosition.X, elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_COLSLBL_OFFSET_Y, 10));
			m_columnsLabel.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_COLSLBL_WIDTH, 100), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_COLSLBL_HEIGHT, 13));
			m_columnsLabel.Text = rl.queryString(LocalizedResourcesConsts_Fields.COLUMNS_LABEL_TEXT);
            m_columnsLabel.AutoSize = true;
            m_columnsLabel.TabStop = false;
			m_columnsLabel.TabIndex = 19;
			
			// Key Columns Label
			m_keyColumnsLabel.Location = new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLBL_LOC_X, 230), elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLBL_OFFSET_Y, 10));
			m_keyColumnsLabel.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLBL_WIDTH, 100), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLBL_HEIGHT, 13));
			m_keyColumnsLabel.Text = rl.queryString(LocalizedResourcesConsts_Fields.KEY_COLUMNS_LABEL_TEXT);
            m_keyColumnsLabel.AutoSize = true;
            m_keyColumnsLabel.TabStop = false;
            m_keyColumnsLabel.TabIndex = 25;

			// Columns ListView
			m_columnsListBox.Location = new Point(elementPosition.X, elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_COLSLST_OFFSET_Y, 25));
			m_columnsListBox.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_COLSLST_WIDTH, 140), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_COLSLST_HEIGHT, 95));
			m_columnsListBox.TabIndex = 20;
			m_columnsListBox.UseTabStops = false;
            m_columnsListBox.TabStop = true;
			// Sorted orders the available columns by their displayed text, i.e.
			// ColumnListViewItem.ToString, so columns returned to this list land in name order
			// rather than at the end.
			m_columnsListBox.Sorted = true;
			m_columnsListBox.Enabled = false;

			// Key Columns ListView
			m_keyColumnsListBox.Location = new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLST_LOC_X, 230), elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLST_OFFSET_Y, 25));
            // Width is the page width minus 235, e.g. 165 on a 400-wide page, and the left-right
            // anchor below makes the key list stretch with the page.
            m_keyColumnsListBox.Size = new System.Drawing.Size(theTabPage.Width - rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLST_WIDTH_DELTA, 235), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYLIST_KEYCOLSLST_HEIGHT, 95));
			m_keyColumnsListBox.TabIndex = 26;
            m_keyColumnsListBox.UseTabStops = false;
            m_keyColumnsListBox.TabStop = true;
			m_keyColumnsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_keyColumnsListBox.Enabled = false;

			// The controls are owned by the given tab page from here on; this element keeps
			// references only so it can change them.
			theTabPage.Controls.Add(m_columnsLabel);
			theTabPage.Controls.Add(m_columnsListBox);
			theTabPage.Controls.Add(m_addButton);
			theTabPage.Controls.Add(m_removeButton);
			theTabPage.Controls.Add(m_keyColumnsLabel);
			theTabPage.Controls.Add(m_keyColumnsListBox);
			theTabPage.Controls.Add(m_toolBar);
		}
		
		/// <summary>  Clears the column listview and the key columns listview </summary>
		public override void  clearControls()
		{
			// Only the list contents are cleared; the interactor and enabled states stay as they
			// were.
			m_columnsListBox.Items.Clear();
			m_keyColumnsListBox.Items.Clear();
		}
		
		/// <summary>  Releases gdi application resources </summary>
		public override void  dispose()
		{
			// The two arrow icon handles are released before the base class dispose runs.
			Win32Api.Gdi32.DeleteObject(m_upArrowIcon.Handle.ToInt32());
			Win32Api.Gdi32.DeleteObject(m_downArrowIcon.Handle.ToInt32());
			base.dispose();
		}
		
		/// <summary>  Enables or disables the available controls on the GUI element
		/// 
		/// </summary>
		/// <param name="enable">to enable or disable the controls
		/// </param>		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// Both list boxes stay enabled in every case so their contents remain visible and
			// selectable; a disabled look comes only from the background colour set below.
			m_columnsListBox.Enabled = true;
			m_keyColumnsListBox.Enabled = true;
			// On a read-only model every editing control is turned off whatever enable says, and
			// the method returns before the labels are touched.
			if (readOnlyModel)
			{
				m_toolBar.Enabled = false;
				m_upToolBarButton.Enabled = false;
				m_downToolBarButton.Enabled = false;
				m_addButton.Enabled = false;
				m_removeButton.Enabled = false;
				m_columnsListBox.BackColor = SystemColors.Control;
				m_keyColumnsListBox.BackColor = SystemColors.Control;
				return ;
			}			
			// Otherwise all editing controls and both labels follow enable, and a Window
			// background shows the lists as editable.
			m_toolBar.Enabled = enable;
			m_upToolBarButton.Enabled = enable;
			m_downToolBarButton.Enabled = enable;
			m_addButton.Enabled = enable;
			m_removeButton.Enabled = enable;
			m_columnsLabel.Enabled = enable;
			m_columnsListBox.BackColor = (enable ? SystemColors.Window : SystemColors.Control);
			m_keyColumnsLabel.Enabled = enable;
			m_keyColumnsListBox.BackColor = (enable ? SystemColors.Window : SystemColors.Control);
		}
		
		/// <summary>  empty method. has no role
		/// 
		/// </summary>
		public override void  init()
		{
		}
		
		/// <summary>  Loads the values in the corresponding database object into the GUI element
		/// 
		/// </summary>
		/// <param name="interactor">the key constraint to refresh the values with
		/// </param>	
		public override void  load(IInteraction interactor)
		{
			// The cast happens before the null check; a null interactor casts to null and falls
			// through to the else branch.
			m_keyConstraintInteractor = (IKeyConstraintInteraction) interactor;

			if (interactor != null)
			{
				// Whether the key list can be edited is taken from the interactor, and the model
				// is treated as writable here.
				enableControls(m_keyConstraintInteractor.queryIsKeyListChangeable(), false);
				// The key list is rebuilt in the model's order, which the move up and move down
				// handlers then keep in step with the model.
				IColumnIterator columns = m_keyConstraintInteractor.KeyList;
				m_keyColumnsListBox.Items.Clear();
				while (columns.hasMore())
				{
					m_keyColumnsListBox.Items.Add(new ColumnListViewItem(this, columns.next()));
				}

                // queryCandidateKeys is called once here to test for null and again below to get a
                // fresh iterator to walk.
                if (m_keyConstraintInteractor.queryCandidateKeys() != null)
                {
                    m_columnsListBox.Items.Clear();
                    IColumnIterator queryColumns = m_keyConstraintInteractor.queryCandidateKeys();
                    while (queryColumns.hasMore())
                    {
                        IColumnInteraction column = queryColumns.next();
                        // FindStringExact matches on ToString, i.e. the column name, so a
                        // candidate whose name is already in the key list is left out; name
                        // duplicates are dropped even when they are different column objects.
                        if (-1 == m_keyColumnsListBox.FindStringExact(column.Name))
                            m_columnsListBox.Items.Add(new ColumnListViewItem(this, column));
                    }
                }

				// When Type is 2, every editing control is turned off again after filling, but the
				// two labels are re-enabled.
				if(m_keyConstraintInteractor.Type == 2)
				{   
					enableControls(false, false);				
					m_columnsLabel.Enabled = true;
					m_keyColumnsLabel.Enabled = true;
				}
			}
			else
			{
				// Disable all controls
				enableControls(false, false);
				clearControls();
			}
		}
		
		/// <summary>  private method ( responds to clicks on the Add button )
		/// 
		/// </summary>
		/// <param name="source">the source of the event
		/// </param>
		/// <param name="event_Renamed">the event
		/// </param>
		private void  onClickAdd(System.Object source, EventArgs event_Renamed)
		{
			// Does nothing when no available column is selected.
			if (m_columnsListBox.SelectedItem != null)
			{
				ColumnListViewItem selectedItem = (ColumnListViewItem) m_columnsListBox.SelectedItem;
				string dataType = selectedItem.IColumnInteraction.DataType;
				// When the constraint's Type is 1 and the column's DataType is exactly "ROWID",
				// the ROWID_COL_CANNOT_BE_PK message is shown and nothing is added.
				if (m_keyConstraintInteractor.Type == 1 && dataType.Equals("ROWID"))
				{
					MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ROWID_COL_CANNOT_BE_PK), GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
					// Reloading rebuilds both lists and the enabled states from the model.
					load(m_keyConstraintInteractor);
				}
				else
				{
					int selectedIndex = m_columnsListBox.SelectedIndex;
					// Inserting at Items.Count appends, so the new key column goes to the end,
					// matching the order addToKeyList uses in the model.
					m_keyColumnsListBox.Items.Insert(m_keyColumnsListBox.Items.Count, m_columnsListBox.SelectedItem);
					m_columnsListBox.Items.Remove(m_columnsListBox.SelectedItem);
					// The model is updated after the lists change and outside any try, so an
					// exception here leaves the lists already showing the move.
					m_keyConstraintInteractor.addToKeyList(selectedItem.IColumnInteraction);
					// Keeps a selection at the same position so the user can add repeatedly: with
					// 5 items and index 4 selected, 4 remain after the move, 4 + 1 > 4, so index 3
					// is selected; an emptied list gets no selection.
					int count = m_columnsListBox.Items.Count;
					if (count > 0)
					{
						if (selectedIndex + 1 > count)
							selectedIndex = count - 1;
						m_columnsListBox.SelectedIndex = selectedIndex;
					}
					onDataChange();
				}
			}
		}
		
		/// <summary>  private method ( responds to clicks on the Remove button )
		/// 
		/// </summary>
		/// <param name="source">the source of the event
		/// </param>
		/// <param name="event_Renamed">the event
		/// </param>
		private void  onClickRemove(System.Object source, EventArgs event_Renamed)
		{
			// Does nothing when no key column is selected.
			if (m_keyColumnsListBox.SelectedItem != null)
			{
				try
				{
					ColumnListViewItem selectedItem = (ColumnListViewItem) m_keyColumnsListBox.SelectedItem;
					// The model is changed first, so if it throws InvalidOperationException
					// neither list has been touched and only the message is shown.
					m_keyConstraintInteractor.removeFromKeyList(selectedItem.IColumnInteraction);
					int selectedIndex = m_keyColumnsListBox.SelectedIndex;
					// The column is appended, but the available list is sorted, so it appears in
					// name order.
					m_columnsListBox.Items.Insert(m_columnsListBox.Items.Count, m_keyColumnsListBox.SelectedItem);
					m_keyColumnsListBox.Items.Remove(m_keyColumnsListBox.SelectedItem);
					// Same selection rule as in onClickAdd, applied to the key list.
					int count = m_keyColumnsListBox.Items.Count;
					if (count > 0)
					{
						if (selectedIndex + 1 > count)
							selectedIndex = count - 1;
						m_keyColumnsListBox.SelectedIndex = selectedIndex;
					}
					onDataChange();
				}
				catch (com.rational.rose.dm.util.InvalidOperationException e)
				{
					// The message box is owned by the form that holds this element, found through
					// a label.
					MessageBox.Show(m_columnsLabel.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
				}
			}
		}
		
		/// <summary>  Moves the selected key column one position up </summary>
		private void  onClickMoveUp()
		{
			// Index 0 cannot move up and -1 means no selection, so both are ignored.
			if (m_keyColumnsListBox.SelectedIndex > 0)
			{
				System.Object selectedItem = m_keyColumnsListBox.SelectedItem;
				int selectedIndex = m_keyColumnsListBox.SelectedIndex;
				// The model swap happens first, then the list box item is removed and reinserted
				// one place higher: with [A, B, C] and B selected at 1, the result is [B, A, C]
				// with index 0 selected.
				m_keyConstraintInteractor.swap(((ColumnListViewItem) selectedItem).IColumnInteraction, ((ColumnListViewItem) m_keyColumnsListBox.Items[selectedIndex - 1]).IColumnInteraction);
				m_keyColumnsListBox.Items.Remove(m_keyColumnsListBox.SelectedItem);
				// The selected index was saved before the removal because removing the item clears
				// the selection.
				m_keyColumnsListBox.Items.Insert(selectedIndex - 1, selectedItem);
				m_keyColumnsListBox.SelectedIndex = selectedIndex - 1;
				onDataChange();
			}
		}
		
		/// <summary>  Moves the selected key column one position down </summary>
		private void  onClickMoveDown()
		{
			int selectedIndex = m_keyColumnsListBox.SelectedIndex;
			// Runs only for a selection that is not last: with 3 items, index 2 fails 2 > 2 and -1
			// fails the second test.
			if (m_keyColumnsListBox.Items.Count - 1 > selectedIndex && selectedIndex > -1)
			{
				System.Object selectedItem = m_keyColumnsListBox.SelectedItem;
				// As in onClickMoveUp, the model swap comes before the list box moves the item
				// down one place and reselects it.
				m_keyConstraintInteractor.swap(((ColumnListViewItem) selectedItem).IColumnInteraction, ((ColumnListViewItem) m_keyColumnsListBox.Items[selectedIndex + 1]).IColumnInteraction);
				m_keyColumnsListBox.Items.Remove(m_keyColumnsListBox.SelectedItem);
				m_keyColumnsListBox.Items.Insert(selectedIndex + 1, selectedItem);
				m_keyColumnsListBox.SelectedIndex = selectedIndex + 1;
				onDataChange();
			}
		}
		
		/// <summary>  private class that wraps a database column inside a generic list view </summary>
		private class ColumnListViewItem
		{
			/// <summary>
			/// Returns the wrapped column, or null when none was given.
			/// </summary>
			virtual public IColumnInteraction IColumnInteraction
			{
				get
				{
					IColumnInteraction interactorToReturn = null;
					if (m_interactor != null)
						interactorToReturn = m_interactor;

					return interactorToReturn;
				}
				
			}
			public KeyList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private KeyList enclosingInstance;
			private void  InitBlock(KeyList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private IColumnInteraction m_interactor;
			
			/// <summary>
			/// The enclosing KeyList is stored but this class reads nothing from it.
			/// </summary>
			public ColumnListViewItem(KeyList enclosingInstance, IColumnInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}
			
			/// <summary>
			/// Gives the column name, or an empty string when the column is null; the sorted list
			/// and FindStringExact both use this text.
			/// </summary>
			public override System.String ToString()
			{
				StringBuilder retStrBuilder = new StringBuilder("");
				if (m_interactor != null)
				{
					retStrBuilder.Append(m_interactor.Name);
				}
				
				return retStrBuilder.ToString();
			}
		}
		
		/// <summary>  private class that implements the ColumnIterator </summary>
		private class ColumnIterator:IColumnIterator
		{
			/// <summary>
			/// Walks a fixed array of columns from index 0, the default value of
			/// m_currentElementIndex.
			/// </summary>
			private void  InitBlock(KeyList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public KeyList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private KeyList enclosingInstance;
			private IColumnInteraction[] m_columns;
			private int m_currentElementIndex;
		
			public ColumnIterator(KeyList enclosingInstance, IColumnInteraction[] columns)
			{
				InitBlock(enclosingInstance);
				m_columns = columns;
			}
			
			/// <summary>  Checks if the iterator has more elements
			/// 
			/// </summary>
			/// <returns> 
			/// </returns>
			public virtual bool hasMore()
			{
				bool retVal;
				// True while the index is still within the array.
				if (m_currentElementIndex < m_columns.Length)
					retVal = true;
				else
					retVal = false;
				
				return retVal;
			}
			
			/// <summary>  Returns the next element of the iterator
			/// 
			/// </summary>
			/// <returns> 
			/// </returns>
			public virtual IColumnInteraction next()
			{
				// Does no bounds check, so callers must test hasMore first; calling past the end
				// throws IndexOutOfRangeException from the array access.
				IColumnInteraction retVal = m_columns[m_currentElementIndex];
				m_currentElementIndex++;
				return retVal;
			}
		}
		
		/// <summary>  private method ( responds to clicks on the tool bar button )
		/// 
		/// </summary>
		/// <param name="source">the source of the event
		/// </param>
		/// <param name="event_Renamed">the event
		/// </param>
		private void  onClickToolBarButton(System.Object source, ToolBarButtonClickEventArgs event_Renamed)
		{
			ToolBarButton selectedButton = event_Renamed.Button;
			// ImageIndex 0 is the up button; any other button, which here is only the down button,
			// moves down.
			if (selectedButton.ImageIndex == 0)
				onClickMoveUp();
			else
				onClickMoveDown();
		}
		
		/// <summary>  Structure for the property values of the java GUI Element </summary>
		private struct ControlPropertyConsts_Fields{
			/// <summary>
			/// Several of these match the literal numbers passed with resource keys in the
			/// constructor, e.g. the Add and Remove sizes of 75 by 23 and tab indices 20, 22, 24
			/// and 26.
			/// </summary>
			public const int UP_BUTTON_WIDTH = 23;
			public const int UP_BUTTON_HEIGHT = 23;
			public const int DOWN_BUTTON_WIDTH = 23;
			public const int DOWN_BUTTON_HEIGHT = 23;
			public const int ADD_BUTTON_WIDTH = 75;
			public const int ADD_BUTTON_HEIGHT = 23;
			public const int REMOVE_BUTTON_WIDTH = 75;
			public const int REMOVE_BUTTON_HEIGHT = 23;
			public const int COLUMNS_LABEL_WIDTH = 100;
			public const int COLUMNS_LABEL_HEIGHT = 13;
			public const int KEY_COLUMNS_LABEL_WIDTH = 100;
			public const int KEY_COLUMN_LABEL_HEIGHT = 13;
			public const int COLUMNS_LISTBOX_HEIGHT = 95;
			public const int KEY_COLUMNS_LISTBOX_HEIGHT = 95;
			public const int COLUMNS_LISTBOX_TAB_INDEX = 20;
			public const int ADD_BUTTON_TAB_INDEX = 22;
			public const int REMOVE_BUTTON_TAB_INDEX = 24;
			public const int KEY_COLUMNS_LISTBOX_TAB_INDEX = 26;
		}
		
		/// <summary>  Structure for the property values of the GUI Element </summary>
		private struct ElementConsts_Fields{
			/// <summary>
			/// THIS_ELEMENT_HEIGHT is what Height returns; the offsets repeat the constructor's
			/// literal numbers, e.g. 39 and 77 for the Add and Remove buttons.
			/// </summary>
			public const int THIS_ELEMENT_HEIGHT = 118;
			public const int UP_BUTTON_FROM_RIGHT_OFFSET = 49;
			public const int DOWN_BUTTON_FROM_RIGHT_OFFSET = 28;
			public const int ADD_BUTTON_OFFSET_Y = 39;
			public const int REMOVE_BUTTON_OFFSET_Y = 77;
			public const int COLUMNS_LABEL_OFFSET_Y = 10;
			public const int KEY_COLUMNS_LABEL_OFFSET_Y = 10;
			public const int COLUMNS_LISTBOX_OFFSET_Y = 25;
			public const int KEY_COLUMNS_LISTBOX_OFFSET_Y = 25;
			public const int CONTROL_DISTANCE_FROM_EDGE = 5;
		}
		
		/// <summary>
		/// The icons loaded in the constructor, whose handles dispose releases.
		/// </summary>
		private System.Drawing.Icon m_upArrowIcon;
		private System.Drawing.Icon m_downArrowIcon;
        private ToolBar m_toolBar;
        private Button m_addButton;
        private Button m_removeButton;
        private Label m_columnsLabel;
        private Label m_keyColumnsLabel;
        private ListBox m_columnsListBox;
        private ListBox m_keyColumnsListBox;
        private ToolBarButton m_upToolBarButton;
        private ToolBarButton m_downToolBarButton;
        /// <summary>
        /// Set by every load call, including to null; the handlers, swap and add or remove calls
        /// all go through it.
        /// </summary>
        private IKeyConstraintInteraction m_keyConstraintInteractor;
        private KeyConstraintsPage m_propertyPage;
    }


}
