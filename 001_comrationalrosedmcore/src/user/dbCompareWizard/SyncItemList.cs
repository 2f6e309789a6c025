using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
	/// <summary>
	/// This list view contains a list of synchronize items
	/// to be used by a synchronization wizard
	/// </summary>
	public class SyncItemList : ListView
	{
		public static int ACTION_COLUMN = 0;
		/// <summary>
		/// These indices match the order in which the constructor adds the columns: action,
		/// attribute, model, database.
		/// </summary>
		public static int MODEL_COLUMN = 2;
		public static int DATABASE_COLUMN = 3;
        
		// The compare and synchronize dm and database wizard interactor
		private ICompareAndSyncDMAndDatabaseWizardInteraction m_compareWizardInteractor;

		// Array list containing the sync items to be displayed in
		// the list view
		private ArrayList m_syncItems;

		// Identifies whether this list is being loaded for the first time
		private bool m_firstLoad;

		// The bitmaps
		private ArrayList m_bitmaps;

		// The maximum attribute type text length for a single report line
		private static int ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH = 32;
		/// <summary>
		/// Each report column is this many characters wide before the separator. Longer values wrap
		/// onto further lines.
		/// </summary>
		private static int MODEL_VALUE_REPORT_COLUMN_LENGTH = 32;
		private static int DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH = 32;
        
		/// <summary>
		/// Separator appended after every report column, including the last one.
		/// </summary>
		private static string COLUMN_WIDTH_PADDING = "   ";

		/// <summary>
		/// Creates a new SyncItemList ListView
		/// </summary>
		public SyncItemList():base()
		{
			m_bitmaps = new ArrayList(10);
            
			m_firstLoad = true;
            
			m_syncItems = new ArrayList(10);

			// Initialize the resources
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// Create the report view
			this.FullRowSelect = true;
			// HideSelection is false so the selected rows stay highlighted while focus is on other
			// wizard controls, such as the action buttons. MultiSelect lets one action be applied
			// to many rows.
			this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.HideSelection = false;
			this.LabelEdit = false;
			this.MultiSelect = true;
			this.GridLines = true;

			// Add the columns to the View
			this.Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.ACTION_COLUMN_TEXT),50,HorizontalAlignment.Center);
			this.Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.ATTRIBUTE_COLUMN_TEXT),100,HorizontalAlignment.Left);
			this.Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.MODEL_COLUMN_TEXT),200,HorizontalAlignment.Left);
			this.Columns.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.DATABASE_COLUMN_TEXT),200,HorizontalAlignment.Left);

			// create the image list
			ImageList imageList = new ImageList();
            
			// Set the image size
			imageList.ImageSize = new Size(16,16);
            
			// Fill the image list with the bitmaps
			// get the bitmap
			Bitmap bitmap = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.IGNORE_SYNC_ITEM_BITMAP);

			// Add the bitmap to the m_Bitmap array list
			m_bitmaps.Add(bitmap);
            
			// add the bitmap
			imageList.Images.Add(bitmap);

			// get the bitmap
			bitmap = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.DELETE_SYNC_ITEM_BITMAP);
            
			// Add the bitmap to the m_Bitmap array list
			m_bitmaps.Add(bitmap);
            
			// add the bitmap
			imageList.Images.Add(bitmap);

			// get the bitmap
			bitmap = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.IMPORT_SYNC_ITEM_BITMAP);
            
			// Add the bitmap to the m_Bitmap array list
			m_bitmaps.Add(bitmap);
            
			// add the bitmap
			imageList.Images.Add(bitmap);

			// get the bitmap
			bitmap = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.EXPORT_SYNC_ITEM_BITMAP);
            
			// Add the bitmap to the m_Bitmap array list
			m_bitmaps.Add(bitmap);
            
			// add the bitmap
			imageList.Images.Add(bitmap);

			// Assign the image list
			this.SmallImageList = imageList;
        
		}

		/// <summary>
		/// The dispose method to control the disposal of the bitmaps 
		/// added to the imagelist
		/// </summary>
		public virtual void dispose()
		{
			// Dispose off the bitmaps
			for(int i = 0;i < m_bitmaps.Count;i++)
			{
				Win32Api.Gdi32.DeleteObject(((Bitmap) m_bitmaps[i]).GetHbitmap().ToInt32());
			}

			// Call dispose for the base control
			base.Dispose();
		}

		/// <summary>
		/// Loads the synchronize item list view
		/// </summary>
		/// <param name="interactor">compare and synchronize wizard interactor</param>
		public virtual void load(ICompareAndSyncDMAndDatabaseWizardInteraction interactor)
		{
			// Disable the repainting of the view
			this.BeginUpdate();
            
			// Remember the sync actions interactor
			m_compareWizardInteractor = interactor;

			// clear the items list
			m_syncItems.RemoveRange(0,m_syncItems.Count);
            
			// load the SyncItems
			ISyncItemIterator syncItemIterator = m_compareWizardInteractor.SyncItems;

			// add the sync items to the array list
			while(syncItemIterator.hasMore())
			{
				m_syncItems.Add(syncItemIterator.next());
			}
            
			// If the list is loaded for the first time
			if(m_firstLoad)
			{
				// Add the sync items to the view
				for(int i = 0;i < m_syncItems.Count;i++)
				{
					addSyncItem((ISyncItemInteraction) m_syncItems[i]);
				}

				// Reset the first load flag
				m_firstLoad = false;
			}
			else // if it is not the first load
			{
				// After the first load the rows are kept and only their action images are
				// refreshed. The attribute and value texts are not rebuilt on later loads.
				updateSyncItems();
			}

			// Enable the repainting of the view
			this.EndUpdate();
		}

		/// <summary>
		/// Adds a sync item to the Synchronize item list view
		/// </summary>
		/// <param name="newSyncItem">new sync item to be added to the SyncItemList</param>
		private void addSyncItem(ISyncItemInteraction newSyncItem)
		{
			// Create a list view item to be added to this view
			string attributeType = getAttributeTypeText(newSyncItem.AttributeType);

			// Get the string array
			string[] items = new string[]{null,attributeType,newSyncItem.ModelValue,newSyncItem.DatabaseValue};

			// Get the appropriate image index
			int imageIndex = getSyncActionImageIndex(newSyncItem.SyncAction);

			// Add the sync item to the view
			this.Items.Add(new ListViewItem(items,imageIndex));
		}

		/// <summary>
		/// Updates the sync items in the view
		/// </summary>
		private void updateSyncItems()
		{
			// Create an array list containing the Listview item in the list
			ListViewItem[] viewItems = new ListViewItem[this.Items.Count];

			int i;

			// Fill the ListViewItem Array
			for(i = 0;i < this.Items.Count;i++)
			{
				viewItems[i] = this.Items[i];
			}

			// set the image for the sync items
			for(i = 0;i < m_syncItems.Count;i++)
			{
				// This assumes row i still shows m_syncItems[i], that is, the interactor returns
				// the same items in the same order as on the first load. It also assumes it
				// returns no more items than there are rows, or viewItems[i] goes past the end of
				// the array.
				viewItems[i].ImageIndex = getSyncActionImageIndex(((ISyncItemInteraction) m_syncItems[i]).SyncAction);
			}
		}

		/// <summary>
		/// Returns attribute type string for the specified attribute type
		/// </summary>
		/// <param name="attributeType">specified attibute type string</param>
		/// <returns>Attribute type string for the specified attribute type</returns>
		private string getAttributeTypeText(int attributeType)
		{
			// Create a string builder
			StringBuilder attributeTypeTextBuilder = new StringBuilder("");

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// Initialize the attribute type text
			string attributeTypeText = attributeTypeTextBuilder.ToString();

			// Get the corresponding attribute type text
			switch(attributeType)
			{
				// Codes 0 to 68 each map to a localized label.
				case(0):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TABLE_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(1):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TABLE_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(2):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TABLESPACE_SYNC_ITEM_TEXT);
					break;
				}

				case(3):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(4):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(5):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_IDENTITY_SYNC_ITEM_TEXT);
					break;
				}

				case(6):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_ORDINAL_SYNC_ITEM_TEXT);
					break;
				}

				case(7):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_DEFAULT_VALUE_SYNC_ITEM_TEXT);
					break;
				}

				case(8):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_NOT_NULL_SYNC_ITEM_TEXT);
					break;
				}

				case(9):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_DATATYPE_SYNC_ITEM_TEXT);
					break;
				}

				case(10):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_COMPUTED_EXPRESSION_SYNC_ITEM_TEXT);
					break;
				}

				case(11):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_CONSTRAINT_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(12):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_CONSTRAINT_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(13):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_CONSTRAINT_COLUMN_LIST_SYNC_ITEM_TEXT);
					break;
				}

				case(14):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_CONSTRAINT_DEFERRAL_MODE_SYNC_ITEM_TEXT);
					break;
				}

				case(15):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_CONSTRAINT_CLUSTERED_SYNC_ITEM_TEXT);
					break;
				}

				case(16):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_CONSTRAINT_FILL_FACTOR_SYNC_ITEM_TEXT);
					break;
				}

				case(17):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(18):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(19):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_COLUMN_LIST_SYNC_ITEM_TEXT);
					break;
				}

				case(20):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_DEFERRAL_MODE_SYNC_ITEM_TEXT);
					break;
				}

				case(21):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_CLUSTERED_SYNC_ITEM_TEXT);
					break;
				}

				case(22):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_FILL_FACTOR_SYNC_ITEM_TEXT);
					break;
				}

				case(23):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(24):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(25):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_COLUMN_LIST_SYNC_ITEM_TEXT);
					break;
				}

				case(26):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_DEFERRAL_MODE_SYNC_ITEM_TEXT);
					break;
				}

				case(27):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_PARENT_TABLE_SYNC_ITEM_TEXT);
					break;
				}

				case(28):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_KEY_LIST_SYNC_ITEM_TEXT);
					break;
				}

				case(29):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_RI_DELETE_RULE_SYNC_ITEM_TEXT);
					break;
				}

				case(30):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_CONSTRAINT_RI_UPDATE_RULE_SYNC_ITEM_TEXT);
					break;
				}

				case(31):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CHECK_CONSTRAINT_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(32):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CHECK_CONSTRAINT_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(33):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CHECK_CONSTRAINT_DEFERRAL_MODE_SYNC_ITEM_TEXT);
					break;
				}

				case(34):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CHECK_CONSTRAINT_EXPRESSION_SYNC_ITEM_TEXT);
					break;
				}

				case(35):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(36):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(37):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_EVENT_SYNC_ITEM_TEXT);
					break;
				}

				case(38):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_BODY_SYNC_ITEM_TEXT);
					break;
				}

				case(39):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_TYPE_SYNC_ITEM_TEXT);
					break;
				}

				case(40):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_REFERENCING_OLD_ROW_SYNC_ITEM_TEXT);
					break;
				}

				case(41):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_REFERENCING_NEW_ROW_SYNC_ITEM_TEXT);
					break;
				}

				case(42):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_REFERENCING_OLD_TABLE_SYNC_ITEM_TEXT);
					break;
				}

				case(43):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_REFERENCING_NEW_TABLE_SYNC_ITEM_TEXT);
					break;
				}

				case(44):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_GRANULARITY_SYNC_ITEM_TEXT);
					break;
				}

				case(45):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_WHEN_CLAUSE_SYNC_ITEM_TEXT);
					break;
				}

				case(46):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INDEX_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(47):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INDEX_UNIQUE_SYNC_ITEM_TEXT);
					break;
				}

				case(48):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INDEX_CLUSTERED_SYNC_ITEM_TEXT);
					break;
				}

				case(49):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INDEX_FILL_FACTOR_SYNC_ITEM_TEXT);
					break;
				}

				case(50):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INDEX_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(51):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INDEX_COLUMN_LIST_SYNC_ITEM_TEXT);
					break;
				}

				case(52):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PCTTHRESHHOLD_ORACLE_SYNC_ITEM_TEXT);
					break;
				}
				case(53):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(54):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_COMMENT_SYNC_ITEM_TEXT);
					break;
				}

				case(55):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_TYPE_SYNC_ITEM_TEXT);
					break;
				}

				case(56):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_RETURN_NULL_SYNC_ITEM_TEXT);
					break;
				}

				case(57):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_LANGUAGE_SYNC_ITEM_TEXT);
					break;
				}

				case(58):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_DETERMINISTIC_SYNC_ITEM_TEXT);
					break;
				}

				case(59):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_PARAM_STYLE_SYNC_ITEM_TEXT);
					break;
				}

				case(60):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_PARAM_LIST_SYNC_ITEM_TEXT);
					break;
				}

				case(61):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_EXTRN_NAME_SYNC_ITEM_TEXT);
					break;
				}

				case(62):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_ACTION_BODY_SYNC_ITEM_TEXT);
					break;
				}
				case(63):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_NAME_SYNC_ITEM_TEXT);
					break;
				}
				case(64):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_CHECK_OPTION_SYNC_ITEM_TEXT);
					break;
				}
				case(65):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_COMMENT_SYNC_ITEM_TEXT);
					break;
				}
				case(66):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_SQL_SYNC_ITEM_TEXT);
					break;
				}
				case(67):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_UPDATEABLE_SYNC_ITEM_TEXT);
					break;
				}
				case(68):
				{
					attributeTypeText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNDEFINED_SYNC_ITEM_TEXT);
					break;
				}
			}

			// Codes outside 0 to 68 match no case and return the text the builder started with,
			// which has no characters.
			return attributeTypeText;
		}

		/// <summary>
		/// Returns the sync action image for the specified sync action
		/// </summary>
		/// <param name="syncAction">Sync action for which the corres ponding image index has to be determined</param>
		/// <returns>The image index for the specified sync action</returns>
		private int getSyncActionImageIndex(int syncAction)
		{
			int syncActionIndex = 0;

			// The cases map sync action codes to positions in the image list, which the
			// constructor fills in the order ignore, delete, import, export. So 3 gives the ignore
			// bitmap, 2 delete, 0 import and 1 export. Code 4 gives -1, which shows no image. Any
			// other code falls through to 0, the ignore bitmap.
			switch(syncAction)
			{
				case 3:
				{
					syncActionIndex = 0;
					break;
				}

				case 2:
				{
					syncActionIndex = 1;
					break;
				}

				case 1:
				{
					syncActionIndex = 3;
					break;
				}

				case 0:
				{
					syncActionIndex = 2;
					break;
				}

				case 4:
				{
					syncActionIndex = -1;
					break;
				}
			}

			return syncActionIndex;
		}

		/// <summary>
		/// Sets the sync action for the selected sync items
		/// </summary>
		public virtual int SelectedSyncItemsAction
		{
			// The selection is copied into an array before load runs, so the row indices are taken
			// while the selection still holds. The row index is also used as the index into
			// m_syncItems, which relies on rows and sync items being in the same order.
			set
			{
				// Get the selected items
				ListViewItem[] selectedItems = new ListViewItem[SelectedItems.Count];
				int i;
                
				// Loop through the selected items list and sync the
				// items in the selected items list
				for(i = 0; i < this.SelectedItems.Count; i ++)
				{
					selectedItems[i] = this.SelectedItems[i];
				}

				// Create an array list containg the index of the selected items
				ArrayList selectedItemIndices = new ArrayList(10);
                
				// loop through the selected items
				for(i = 0; i < selectedItems.Length; i++)
				{
					// update the sync action in the sync item
					((ISyncItemInteraction) m_syncItems[selectedItems[i].Index]).SyncAction = value;

					// add the index to the selected indices list
					selectedItemIndices.Add(selectedItems[i].Index);
				}

				// Load the list again
				this.load(m_compareWizardInteractor);

				// Get the list items in an array
				ListViewItem[] lviews = new ListViewItem[this.Items.Count];
                
				// Loop thruogh the items list and copy the items
				for(i = 0; i < Items.Count; i ++)
				{
					lviews[i] = this.Items[i];
				}

				// Loop through the indices array and select
				// the items from the newly loaded list view
				for(i = 0; i < selectedItemIndices.Count; i ++)
				{
					// Select the item
					lviews[(int) selectedItemIndices[i]].Selected = true;
				}
			}
		}

		/// <summary>
		/// Returns the report that contains an entry of all the sync items 
		/// in the SyncItemList
		/// </summary>
		public virtual StringBuilder Report
		{
			// load must have been called first, because m_compareWizardInteractor is only set
			// there. The report reads the items fresh from the interactor, not from the rows on
			// screen.
			get
			{
				// Create a string builder
				StringBuilder syncItemListReport = new StringBuilder();

				// Get the synchronized item's iterator
				ISyncItemIterator itemIterator = m_compareWizardInteractor.SyncItems;

				// Get the resource loader
				ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

				// Append the report header
				syncItemListReport.Append((resourceLoader.queryString(LocalizedResourcesConsts_Fields.ATTRIBUTE_COLUMN_TEXT) + 
									   getPaddingText(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0,ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
				syncItemListReport.Append((resourceLoader.queryString(LocalizedResourcesConsts_Fields.MODEL_COLUMN_TEXT) + 
									   getPaddingText(MODEL_VALUE_REPORT_COLUMN_LENGTH)).Substring(0,MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
				syncItemListReport.Append((resourceLoader.queryString(LocalizedResourcesConsts_Fields.DATABASE_COLUMN_TEXT) + 
									   getPaddingText(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0,DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
				// Lines end with CR LF.
				syncItemListReport.Append("\r\n");

				// Append the report heading underline
				string columnHeaderUnderline = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COLUMN_HEADER_UNDERLINE);
				// The same underline string is fitted to each column. A short underline is padded
				// with spaces and a long one is cut to 32 characters.
				syncItemListReport.Append((columnHeaderUnderline + 
									   getPaddingText(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0,ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
				syncItemListReport.Append((columnHeaderUnderline + 
									   getPaddingText(MODEL_VALUE_REPORT_COLUMN_LENGTH)).Substring(0,MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
				syncItemListReport.Append((columnHeaderUnderline + 
									   getPaddingText(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0,DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
				syncItemListReport.Append("\r\n");

				// loop through the sync items and put up a report
				while(itemIterator.hasMore())
				{
					// get the next item and get the contents of the item
					ISyncItemInteraction syncItem = itemIterator.next();

					string attributeType = getAttributeTypeText(syncItem.AttributeType);
					string modelValue    = syncItem.ModelValue; 
					// ModelValue and DatabaseValue must not be null, because the wrapping loop
					// below reads their Length.
					string databaseValue = syncItem.DatabaseValue;

					// This loop wraps long values over several report lines. Each pass writes one
					// 32-character slice of every column, and it runs again while any column still
					// has text left. For example, a 70-character model value gives slices of 32,
					// 32 and 6 characters on three lines. On the second and third lines, columns
					// that are already used up print only spaces.
					while(true)
					{
						bool repeat = false;

						// A text that fits is padded and then cut to exactly 32 characters, so
						// every column keeps the same width. Setting it to "" makes the later
						// lines of this item print blanks in this column.
						if(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH >= attributeType.Length)
						{
							syncItemListReport.Append((attributeType + 
												   getPaddingText(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0,ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
							attributeType = "";
						}
						else
						{
							// Too long: write the first 32 characters and keep the rest for the
							// next line. The column width is unchanged because the slice is
							// exactly 32 characters.
							syncItemListReport.Append(attributeType.Substring(0,ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
							attributeType = attributeType.Substring(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH,attributeType.Length - ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH);
							repeat = true;
						}

						if(MODEL_VALUE_REPORT_COLUMN_LENGTH >= modelValue.Length)
						{
							syncItemListReport.Append((modelValue + 
												   getPaddingText(MODEL_VALUE_REPORT_COLUMN_LENGTH)).Substring(0,MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
							modelValue = "";
						}
						else
						{
							syncItemListReport.Append(modelValue.Substring(0,MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
							modelValue = modelValue.Substring(MODEL_VALUE_REPORT_COLUMN_LENGTH,modelValue.Length - MODEL_VALUE_REPORT_COLUMN_LENGTH);
							repeat = true;
						}

						if(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH >= databaseValue.Length)
						{
							syncItemListReport.Append((databaseValue + 
												   getPaddingText(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0,DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
							databaseValue = "";
						}
						else
						{
							syncItemListReport.Append(databaseValue.Substring(0,DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
							databaseValue = databaseValue.Substring(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH,databaseValue.Length - DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH);
							repeat = true;
						}

						syncItemListReport.Append("\r\n");

						// The item is finished only after a pass in which every column fit, so
						// each item takes as many lines as its longest value needs.
						if(!repeat)
						{
							break;
						}
					}
				}
                
				// Return the report
				return syncItemListReport;
			}
		}

		/// <summary>
		/// Returns a string of space with the specified paddingLength
		/// </summary>
		/// <param name="paddingLength">length of the string required</param>
		/// <returns>String of spaced with the specified length</returns>
		public virtual string getPaddingText(int paddingLength)
		{
			// A length of zero or less returns a string with no characters. The string is built
			// one character at a time, so the cost grows with the length, which is 32 in this
			// class.
			string paddingText = new StringBuilder().ToString();
            
			for(int i = 0; i < paddingLength ; i++)
			{
				paddingText += " ";
			}

			return paddingText;
		}
	}
}
