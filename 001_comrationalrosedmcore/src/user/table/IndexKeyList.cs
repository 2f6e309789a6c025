/*
 * Presents two list boxes, one of candidate columns and one of an index's key columns in key
 * order, and keeps them and an index interactor in step. The constructor builds and places every
 * control on the given page from resource-loader integers and starts them all disabled. load fills
 * both boxes from the interactor and lets queryIsKeyListChangeable decide whether editing is
 * possible. The add, remove and up/down handlers move ColumnListViewItem objects between or within
 * the boxes, make the matching addToKeyList, removeFromKeyList or swap call, and then call
 * onDataChange.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.table
{
	/// <summary>
	/// Lets the user choose and order the key columns of an index.
	/// </summary>
	public class IndexKeyList : GUIElement
	{
		#region Control Property Constants
		/// <summary>
		/// Pixel sizes and tab indexes for the child controls; the sizes are passed as the second
		/// argument of queryInteger next to a resource key.
		/// </summary>
		private struct ControlPropertyConsts
		{
			// up/down button sizes
			public const int UP_BUTTON_WIDTH = 23;
			public const int UP_BUTTON_HEIGHT = 23;
			public const int DOWN_BUTTON_WIDTH = 23;
			public const int DOWN_BUTTON_HEIGHT = 23;

			// add/remove button sizes
			public const int ADD_BUTTON_WIDTH = 75;
			public const int ADD_BUTTON_HEIGHT = 23;
			public const int REMOVE_BUTTON_WIDTH = 75;
			public const int REMOVE_BUTTON_HEIGHT = 23;

			// label/textbox sizes
			public const int COLUMNS_LABEL_WIDTH = 100;
			public const int COLUMNS_LABEL_HEIGHT = 13;
			public const int KEY_COLUMNS_LABEL_WIDTH = 100;
			public const int KEY_COLUMN_LABEL_HEIGHT = 13;
		
			// listbox sizes 
			public const int COLUMNS_LISTBOX_HEIGHT = 95;
			public const int KEY_COLUMNS_LISTBOX_HEIGHT = 95;

			// tab indexes
			public const int COLUMNS_LISTBOX_TAB_INDEX = 20;
			public const int ADD_BUTTON_TAB_INDEX = 22;
			public const int REMOVE_BUTTON_TAB_INDEX = 24;
			public const int KEY_COLUMNS_LISTBOX_TAB_INDEX = 26;
		}
		#endregion

		#region Element Property Constants
		/// <summary>
		/// Layout numbers relative to the element: the Y offsets are added to elementPosition.Y,
		/// and the from-right offset is subtracted from the page width.
		/// </summary>
		private struct ElementConsts
		{	// this element
			public const int THIS_ELEMENT_HEIGHT = 118;

			/// <summary>
			/// With this value of 49 and a 400-pixel-wide page, the toolbar X would be 400 - 49 =
			/// 351.
			/// </summary>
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
		#endregion
			
		#region Contained Classes
		/// <summary>
		/// List-box entry that wraps one column interactor; the list box shows it through ToString,
		/// and the handlers cast SelectedItem back to this type to reach the interactor.
		/// </summary>
		private class ColumnListViewItem 
		{
			// private members
			private IndexKeyList enclosingInstance;
			private IColumnInteraction m_interactor;

			private void InitBlock(IndexKeyList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			#region Getters and Setters
			public virtual IColumnInteraction IColumnInteraction
			{
				// Returns the wrapped interactor, or null when the item was built with none.
				get
				{
					IColumnInteraction retVal = null;
					if (null != m_interactor)
						retVal = m_interactor;
					return retVal;
				}
			}

			public IndexKeyList Enclosing_Instance
			{
				get { return enclosingInstance; }
			}
			#endregion

			public ColumnListViewItem(IndexKeyList enclosingInstance, IColumnInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}

			public override string ToString()
			{
				// Starts as an empty string, so an item without an interactor shows as a blank
				// row; load's FindStringExact also matches against this text.
				string retVal = (new System.Text.StringBuilder("")).ToString();
				if(null != m_interactor)
					retVal = m_interactor.Name;

				return retVal;
			}
		}

		/// <summary>
		/// Single-pass iterator over an array: hasMore compares the position with Length, and next
		/// returns the current element and then advances.
		/// </summary>
		private class ColumnIterator : IColumnIterator
		{
			// private members
			private IndexKeyList enclosingInstance;
			private IColumnInteraction[] m_columns;
			/// <summary>
			/// Only ever increases, so the iterator cannot be rewound; next must follow a true
			/// hasMore, because reading at Length throws IndexOutOfRangeException.
			/// </summary>
			private int m_currentElementIndex = 0;

			private void InitBlock(IndexKeyList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public IndexKeyList Enclosing_Instance
			{
				get { return enclosingInstance; }
			}

			public ColumnIterator(IndexKeyList enclosingInstance, IColumnInteraction[] columns)
			{
				InitBlock(enclosingInstance);
				m_columns= columns;
			}

			public virtual bool hasMore() 
			{
				bool hasMore = false;
				if(m_currentElementIndex < m_columns.Length)
					hasMore = true;

				return hasMore;
			}
	
			public virtual IColumnInteraction next() 
			{
				IColumnInteraction retVal = m_columns[m_currentElementIndex];
				m_currentElementIndex++;
				return retVal;
			}
		}
		#endregion

        // private members
		private System.Drawing.Icon m_upArrowIcon;
		private System.Drawing.Icon m_downArrowIcon;
		
		/// <summary>
		/// Holds the up and down buttons; onClickToolBarButton tells them apart by ImageIndex.
		/// </summary>
		private System.Windows.Forms.ToolBar	m_toolBar;
		private System.Windows.Forms.Button		m_addButton;
		private System.Windows.Forms.Button		m_removeButton;
		private System.Windows.Forms.Label		m_columnsLabel;
		private System.Windows.Forms.Label		m_keyColumnsLabel;
		/// <summary>
		/// Columns that are offered but not in the key list, kept sorted by displayed name.
		/// </summary>
		private System.Windows.Forms.ListBox	m_columnsListBox;
		/// <summary>
		/// Key columns in the order load read them from the interactor; the move handlers keep this
		/// order matched with swap calls.
		/// </summary>
		private System.Windows.Forms.ListBox	m_keyColumnsListBox;
		private System.Windows.Forms.ToolBarButton	m_upToolBarButton;
		private System.Windows.Forms.ToolBarButton	m_downToolBarButton;

		/// <summary>
		/// Set by load and may be null; it is not null-checked in the handlers, which depend on
		/// their controls being disabled until a non-null load.
		/// </summary>
		private IIndexInteraction	m_indexInteractor;
		private IndexPage m_propertyPage;

		#region Getters and Setters
		/// <summary>
		/// A fixed height from ElementConsts, not read from resources, unlike the control sizes.
		/// </summary>
		public virtual int Height
		{
			get { return ElementConsts.THIS_ELEMENT_HEIGHT; }
		}
		#endregion


		
		/// <summary>
		/// Every Y position is elementPosition.Y plus an offset, but only the columns label and
		/// list box use elementPosition.X; the other X values come from resources or from the page
		/// width.
		/// </summary>
		public IndexKeyList(IndexPage theTabPage, Point elementPosition) : base()
		{
			m_propertyPage = theTabPage;

			m_upToolBarButton = new System.Windows.Forms.ToolBarButton();
			m_downToolBarButton = new System.Windows.Forms.ToolBarButton();
			ImageList toolBarImageList = new System.Windows.Forms.ImageList();
			m_toolBar = new System.Windows.Forms.ToolBar();

			m_addButton = new System.Windows.Forms.Button();
			m_removeButton = new System.Windows.Forms.Button();
			m_columnsLabel = new System.Windows.Forms.Label();
			m_keyColumnsLabel = new System.Windows.Forms.Label();
			m_columnsListBox = new System.Windows.Forms.ListBox();
			m_keyColumnsListBox = new System.Windows.Forms.ListBox();

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			//set up tool bars
			m_upToolBarButton.ImageIndex   = 0;
			m_upToolBarButton.Enabled      = false;
			m_downToolBarButton.ImageIndex = 1;
			m_downToolBarButton.Enabled    = false;

			m_toolBar.Dock		=	DockStyle.None;
			// X counts back from the page's right edge; with the Top|Right anchor set below, the
			// toolbar keeps that distance when the page is resized.
			m_toolBar.Location	=	new Point(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_UPBUTTON_RIGHT_OFFSET,
                                          ElementConsts.UP_BUTTON_FROM_RIGHT_OFFSET),elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_TOOLBAR_OFFSET_Y, 1));
			m_toolBar.Size		=	new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_TOOLBAR_WIDTH, 64),
                                   resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_TOOLBAR_HEIGHT, 32));
			m_toolBar.TabIndex  =	28;
			// The toolbar and all other controls start disabled; only enableControls turns them
			// on.
			m_toolBar.Enabled	=	false;

			m_toolBar.AutoSize = true;
			// add the buttons
			m_toolBar.Buttons.AddRange(new ToolBarButton[2] {m_upToolBarButton,m_downToolBarButton});
			m_toolBar.ButtonSize = new Size (resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_TOOLBAR_BUTTON_WIDTH, 15),
				                            resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_TOOLBAR_BUTTON_HEIGHT, 15));

			m_toolBar.Divider = false;
			m_toolBar.Wrappable = false;
			// Up and down clicks both arrive here; the handler chooses the direction.
			m_toolBar.ButtonClick +=new ToolBarButtonClickEventHandler(onClickToolBarButton);
			m_toolBar.Anchor =   AnchorStyles.Top|
				AnchorStyles.Right;
			m_toolBar.Appearance    = ToolBarAppearance.Flat;

			// load up/down arrow icons
			m_upArrowIcon   = resourceLoader.queryIcon(LocalizedResourcesConsts_Fields.UP_ARROW_ICON);
			m_downArrowIcon = resourceLoader.queryIcon(LocalizedResourcesConsts_Fields.DOWN_ARROW_ICON);

			toolBarImageList.ImageSize = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_TOOLBAR_IMAGE_WIDTH, 15),
                resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_TOOLBAR_IMAGE_HEIGHT, 15));
			// The add order sets the image indexes: the up arrow becomes 0 and the down arrow 1.
			toolBarImageList.Images.Add(m_upArrowIcon);
			toolBarImageList.Images.Add(m_downArrowIcon);
			m_toolBar.ImageList = toolBarImageList;

			#region Set Add Button Properties
			m_addButton.Location      =	new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_ADDBUTTON_LOC_X, 150),
				elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_ADDBUTTON_OFFSET_Y, ElementConsts.ADD_BUTTON_OFFSET_Y));
			m_addButton.Size  =	new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_ADDBUTTON_WIDTH,
                                                         ControlPropertyConsts.ADD_BUTTON_WIDTH),
				                         resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_ADDBUTTON_HEIGHT,
                                                         ControlPropertyConsts.ADD_BUTTON_HEIGHT));
			m_addButton.TabIndex      =	ControlPropertyConsts.ADD_BUTTON_TAB_INDEX;
			m_addButton.Enabled       =	false;
			m_addButton.Text       =	resourceLoader.queryString(LocalizedResourcesConsts_Fields.ADD_WITH_ARROW_BUTTON_TEXT);
			m_addButton.Click		  +=	new EventHandler(onClickAdd);
			#endregion

			#region Set Remove Button Properties
			m_removeButton.Location	=	new Point(
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_REMOVEBUTTON_LOC_X, 150),
				elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_REMOVEBUTTON_OFFSET_Y, ElementConsts.REMOVE_BUTTON_OFFSET_Y));
			m_removeButton.Size =	new Size(
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_REMOVEBUTTON_WIDTH,
                    ControlPropertyConsts.REMOVE_BUTTON_WIDTH),
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_REMOVEBUTTON_HEIGHT,
                    ControlPropertyConsts.REMOVE_BUTTON_HEIGHT));
			m_removeButton.TabIndex	=	ControlPropertyConsts.REMOVE_BUTTON_TAB_INDEX;
			m_removeButton.Enabled		=	false;
			m_removeButton.Text		=	resourceLoader.queryString(LocalizedResourcesConsts_Fields.REMOVE_WITH_ARROW_BUTTON_TEXT);
			m_removeButton.Click		+=	new EventHandler(onClickRemove);
			#endregion

			#region Set Columns Label Properties
			m_columnsLabel.Location	= new Point(
				elementPosition.X,
				elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_COLUMN_LABEL_OFFSET_Y,ElementConsts.COLUMNS_LABEL_OFFSET_Y));
			m_columnsLabel.Size		= new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_COLUMN_LABEL_WIDTH, ControlPropertyConsts.COLUMNS_LABEL_WIDTH),
                resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_COLUMN_LABEL_HEIGHT,ControlPropertyConsts.COLUMNS_LABEL_HEIGHT));
			m_columnsLabel.Text     = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMNS_LABEL_TEXT);
			m_columnsLabel.AutoSize	= true;
			m_columnsLabel.TabStop  = false;
			m_columnsLabel.TabIndex = 19;
			#endregion

			#region Set Key Columns Label Properties
			m_keyColumnsLabel.Location  = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LABEL_LOC_X, 230),
				elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LABEL_OFFSET_Y, ElementConsts.KEY_COLUMNS_LABEL_OFFSET_Y));
			m_keyColumnsLabel.Size   = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LABEL_WIDTH,ControlPropertyConsts.KEY_COLUMNS_LABEL_WIDTH),
                resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LABEL_HEIGHT,ControlPropertyConsts.KEY_COLUMN_LABEL_HEIGHT));
			m_keyColumnsLabel.Text   = resourceLoader.queryString(LocalizedResourcesConsts_Fields.KEY_COLUMNS_LABEL_TEXT);
			m_keyColumnsLabel.AutoSize	= true;
			m_keyColumnsLabel.TabStop = false;
			m_keyColumnsLabel.TabIndex = 25;
			#endregion

			#region Set Columns ListBox Properties
			m_columnsListBox.Location       = new Point(elementPosition.X,elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_COLUMN_LISTBOX_OFFSET_Y, ElementConsts.COLUMNS_LISTBOX_OFFSET_Y));
			m_columnsListBox.Size           = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_COLUMN_LISTBOX_WIDTH,140),
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_COLUMN_LISTBOX_HEIGHT, ControlPropertyConsts.COLUMNS_LISTBOX_HEIGHT));
			m_columnsListBox.TabIndex       = ControlPropertyConsts.COLUMNS_LISTBOX_TAB_INDEX;
			m_columnsListBox.UseTabStops    = false;
			m_columnsListBox.TabStop        = true;
			// Sorting keeps the candidates alphabetical by displayed name, so their positions do
			// not follow any model order.
			m_columnsListBox.Sorted         = true;
			m_columnsListBox.Enabled        = false;
			#endregion

			#region Set Key Coumns Listbox Proeprties
			m_keyColumnsListBox.Location    = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LISTBOX_LOC_X, 230),
				elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LISTBOX_OFFSET_Y, ElementConsts.KEY_COLUMNS_LISTBOX_OFFSET_Y));
			// Width is the page width less a right offset; together with the Left|Right anchor,
			// the key list stretches with the page.
			m_keyColumnsListBox.Size		= new Size(theTabPage.Width
                - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LISTBOX_RIGHT_OFFSET, 235),
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXKEYLIST_KEYCOLUMN_LISTBOX_HEIGHT, ControlPropertyConsts.KEY_COLUMNS_LISTBOX_HEIGHT));
			m_keyColumnsListBox.TabIndex    = ControlPropertyConsts.KEY_COLUMNS_LISTBOX_TAB_INDEX;
			m_keyColumnsListBox.UseTabStops = false;
			m_keyColumnsListBox.TabStop     = true;
			m_keyColumnsListBox.Anchor      = AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
			m_keyColumnsListBox.Enabled     = false;
			#endregion
			
			#region Add Elements to Container
			// The controls become children of the page, not of this object, which only keeps
			// references to them.
			theTabPage.Controls.Add(m_columnsLabel);
			theTabPage.Controls.Add(m_columnsListBox);
			theTabPage.Controls.Add(m_addButton);
			theTabPage.Controls.Add(m_removeButton);
			theTabPage.Controls.Add(m_keyColumnsLabel);
			theTabPage.Controls.Add(m_keyColumnsListBox);
			theTabPage.Controls.Add(m_toolBar);			
			#endregion			
		}

		/// <summary>
		/// Clears out any values leftover in any of the controls
		/// </summary>
		/// <returns></returns>
		public override void clearControls()
		{
			// Only the list contents are cleared; m_indexInteractor and the enabled state stay as
			// they were.
			this.m_columnsListBox.Items.Clear();
			this.m_keyColumnsListBox.Items.Clear();
		} // end clearControls

		/// <summary>
		/// Prepars this object for disposal.
		/// </summary>
		public override void dispose()
		{
			// Both handles are released before base.dispose runs.
			Win32Api.Gdi32.DeleteObject(m_upArrowIcon.Handle.ToInt32());
			Win32Api.Gdi32.DeleteObject(m_downArrowIcon.Handle.ToInt32());
			base.dispose();
		} // end dispose()

		/// <summary>
		/// Enables or disables the control depending on the parameter
		/// </summary>
		/// <param name="enable"></param>
		/// <returns></returns>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// A read-only model disables every editing control whatever enable says, but leaves
			// both list boxes enabled with the grey Control background so they can still be
			// scrolled and selected.
			if(readOnlyModel)
			{
				this.m_toolBar.Enabled							= false;
				this.m_upToolBarButton.Enabled					= false;
				this.m_downToolBarButton.Enabled				= false;
				this.m_addButton.Enabled						= false;
				this.m_removeButton.Enabled						= false;
				this.m_columnsListBox.Enabled					= true;
				this.m_columnsListBox.BackColor					= System.Drawing.SystemColors.Control;
				this.m_keyColumnsListBox.Enabled				= true;
				this.m_keyColumnsListBox.BackColor				= System.Drawing.SystemColors.Control;
			}
			else
			{	
				// In this branch every control, labels included, follows enable, and each list box
				// background switches between Window and Control to match.
				this.m_toolBar.Enabled					= enable;
				this.m_upToolBarButton.Enabled			= enable;
				this.m_downToolBarButton.Enabled		= enable;
				this.m_addButton.Enabled				= enable;
				this.m_removeButton.Enabled				= enable;
				this.m_columnsLabel.Enabled				= enable;
				this.m_columnsListBox.Enabled			= enable;
				if(enable)
					this.m_columnsListBox.BackColor = System.Drawing.SystemColors.Window;
				else
					this.m_columnsListBox.BackColor = System.Drawing.SystemColors.Control;
				this.m_keyColumnsLabel.Enabled			= enable;
				this.m_keyColumnsListBox.Enabled		= enable;
				if(enable)
					this.m_keyColumnsListBox.BackColor	= System.Drawing.SystemColors.Window;
				else
					this.m_keyColumnsListBox.BackColor	= System.Drawing.SystemColors.Control;
			}
		} // end enableControls()

		/// <summary>
		/// Initializes the controls and their values
		/// </summary>
		/// <returns></returns>
		public override void init()
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
		} // end init

		/// <summary>
		/// Loads up this object with the interactor data
		/// </summary>
		/// <param name="interactor"></param>
		/// <returns></returns>
		public override void load(IInteraction interactor)
		{
			// The cast comes before the null test; a null interactor casts to null, and any other
			// type that is not an IIndexInteraction throws InvalidCastException.
			m_indexInteractor = (IIndexInteraction)interactor;

			if(interactor != null)
			{
				// Whether editing is possible comes from the model; false is passed as
				// readOnlyModel, so the list boxes follow the same flag.
				enableControls(m_indexInteractor.queryIsKeyListChangeable(),false);

				// get the columns and populate out list with them
				IColumnIterator colIt = m_indexInteractor.KeyList;
				// The key box is refilled in iterator order, which is the key order the move
				// handlers rely on.
				m_keyColumnsListBox.Items.Clear();

				while(colIt.hasMore())
					m_keyColumnsListBox.Items.Add(new ColumnListViewItem(this, colIt.next() ) );

				// get the candidate keys
				if(null != m_indexInteractor.queryCandidateKeys())
				{
					m_columnsListBox.Items.Clear();
					// get the candidate keys
					IColumnIterator colsIt = m_indexInteractor.queryCandidateKeys();
					
					while(colsIt.hasMore())
					{
						IColumnInteraction col = colsIt.next();
						// A candidate is skipped when its Name matches the displayed text of any
						// key item, without regard to case; with key list [ID] and candidates ID
						// and Name, only Name is listed.
						if (-1 == m_keyColumnsListBox.FindStringExact(col.Name))
							m_columnsListBox.Items.Add(new ColumnListViewItem(this, col));
					}
				}
			}
			else
			{
				// With no interactor, the controls are disabled first and then both boxes are
				// emptied.
				enableControls(false,false);
				clearControls();
			}
		} // end load()

		/// <summary>
		///  Handles what happens when the add button gets clicked
		/// </summary>
		/// <param name="source"></param>
		/// <param name="event_Renamed"></param>
		private void  onClickAdd(System.Object source, System.EventArgs event_Renamed)
		{
			// Nothing happens without a selection.
			if(null != m_columnsListBox.SelectedItem)
			{
				ColumnListViewItem pItem = (ColumnListViewItem)(m_columnsListBox.SelectedItem);
				// The index is captured before the removal so the selection can move to the
				// neighbouring item afterwards.
				int origInd = m_columnsListBox.SelectedIndex;
				
				// Inserting at Count appends the item at the end of the key list.
				m_keyColumnsListBox.Items.Insert(m_keyColumnsListBox.Items.Count,m_columnsListBox.SelectedItem);
				m_columnsListBox.Items.Remove(m_columnsListBox.SelectedItem);
				// The model is updated after both boxes have changed; no exception is caught here,
				// unlike onClickRemove.
				m_indexInteractor.addToKeyList(pItem.IColumnInteraction);

				int count = m_columnsListBox.Items.Count;
				// When the candidate box is now empty, nothing is selected.
				if(0 < (count))
				{
					// The index is clamped to the new last item: with 3 items and index 2
					// selected, the count drops to 2 and 2 + 1 > 2, so index 1 is selected; with
					// index 0 selected, it stays 0 and lands on the next item.
					if(origInd+1 > count)
						origInd = count-1;

					m_columnsListBox.SelectedIndex = origInd;
				}
				onDataChange();
			}
		} // end onClickAdd

		/// <summary>
		///  Handles what happens when the remove button gets clicked
		/// </summary>
		/// <param name="source"></param>
		/// <param name="event_Renamed"></param>
		private void  onClickRemove(System.Object source, System.EventArgs event_Renamed)
		{
			if(null != m_keyColumnsListBox.SelectedItem)
			{
				try
				{
					ColumnListViewItem pItem =(ColumnListViewItem)(m_keyColumnsListBox.SelectedItem);			
					// The model is asked first, so an InvalidOperationException from
					// removeFromKeyList leaves both list boxes unchanged and only shows a message.
					m_indexInteractor.removeFromKeyList(pItem.IColumnInteraction);
					int origInd = m_keyColumnsListBox.SelectedIndex;
	
					// The item goes back to the candidate box, whose Sorted setting governs where
					// it appears.
					m_columnsListBox.Items.Insert(m_columnsListBox.Items.Count,m_keyColumnsListBox.SelectedItem);
					m_keyColumnsListBox.Items.Remove(m_keyColumnsListBox.SelectedItem);

					int count = m_keyColumnsListBox.Items.Count;
					if(0 < (count))
					{
						// The same clamping as in onClickAdd, applied to the key box.
						if(origInd+1 > count)
							origInd = count-1;

						m_keyColumnsListBox.SelectedIndex = origInd;
					}
					onDataChange();
				}
				catch(com.rational.rose.dm.util.InvalidOperationException e)
				{
					// The message box is owned by the form that holds the label and uses the
					// localized MESSAGE_TITLE as its caption.
					System.Windows.Forms.MessageBox.Show(m_columnsLabel.FindForm(), e.Message,GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE),System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
		} // end onClickRemove()

		/// <summary>
		///  Handles what happens when the move up button gets clicked
		/// </summary>
		private void onClickMoveUp()
		{
			// SelectedIndex is -1 with no selection and 0 for the first item; neither can move up.
			if(0 < m_keyColumnsListBox.SelectedIndex)
			{
				Object selectedItem = m_keyColumnsListBox.SelectedItem;
				// get the index of the selected item
				int ind = m_keyColumnsListBox.SelectedIndex;
				// The model swaps the item with the one above, then the box mirrors it: with
				// [A,B,C] and B at index 1, swap(B,A) runs, B is removed and reinserted at 0 to
				// give [B,A,C], and index 0 is selected.
				m_indexInteractor.swap(((ColumnListViewItem)selectedItem).IColumnInteraction,((ColumnListViewItem)(m_keyColumnsListBox.Items[ind-1])).IColumnInteraction);
				// Removal by item relies on Equals, which ColumnListViewItem does not override, so
				// the same object is removed.
				m_keyColumnsListBox.Items.Remove(m_keyColumnsListBox.SelectedItem);
				m_keyColumnsListBox.Items.Insert(ind-1,selectedItem);
				m_keyColumnsListBox.SelectedIndex = ind-1;
				onDataChange();
			}

		} // end onClickMoveUp

		/// <summary>
		///  Handles what happens when the move down button gets clicked
		/// </summary>
		private void onClickMoveDown()
		{
			int ind = m_keyColumnsListBox.SelectedIndex;
			// Moving is allowed only for a real selection that is not last: with 3 items, index 2
			// fails because 2 > 2 is false, and -1 fails the second test.
			if(m_keyColumnsListBox.Items.Count-1 > ind && -1 < ind)
			{
				Object selectedItem = m_keyColumnsListBox.SelectedItem;

				// The same swap, remove, insert and reselect steps as moving up, with the item
				// below.
				m_indexInteractor.swap(((ColumnListViewItem)selectedItem).IColumnInteraction,((ColumnListViewItem)(m_keyColumnsListBox.Items[ind+1])).IColumnInteraction);
				m_keyColumnsListBox.Items.Remove(m_keyColumnsListBox.SelectedItem);
				m_keyColumnsListBox.Items.Insert(ind+1,selectedItem);
				m_keyColumnsListBox.SelectedIndex = ind+1;
				onDataChange();
			}
		} // end onClickMoveDown

		/// <summary>
		/// Handles what happens when one of the up or down buttons gets clicked
		/// </summary>
		/// <param name="source"></param>
		/// <param name="event_Renamed"></param>
		private void onClickToolBarButton(System.Object source, System.Windows.Forms.ToolBarButtonClickEventArgs event_Renamed)
		{
			ToolBarButton senderButton = event_Renamed.Button;

			// Image index 0 means up; any other index is treated as down.
			if (senderButton.ImageIndex == 0)
				onClickMoveUp();
			else
				onClickMoveDown();
		}// end onClickToolBarButton
	}
}
