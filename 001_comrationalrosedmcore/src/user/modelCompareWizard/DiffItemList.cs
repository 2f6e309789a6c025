/*
 * Shows transformation difference items as rows of a three-column detail list (attribute label,
 * data model value, object model value) and writes the same items as a fixed-width text report.
 * load stores the interactor and rebuilds every row from its getTransformDiffItems list, turning
 * each item's numeric type into a localized label through getAttributeTypeText. getReport and the
 * SelectedSyncItemsAction setter both read that stored interactor, so load must run before either
 * one. The setter writes an action to the m_syncItems entries matching the selected row indexes,
 * then reloads the list and reselects rows by those indexes. getReport uses getPaddingText to pad
 * each report cell, or wrap it, to 32 characters.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
    /// <summary>
    /// Summary description for DiffItemList.
	/// </summary>
	public class DiffItemList : ListView
	{
		/// <summary>
		/// Subitem indexes 1 and 2 match the second and third columns the constructor adds, after
		/// the attribute column at index 0.
		/// </summary>
		public static int MODEL_COLUMN = 1;
		public static int DATABASE_COLUMN = 2;
		/// <summary>
		/// SelectedSyncItemsAction reads these entries by list row index, so their positions must
		/// line up with the rows that load builds; load clears the list before rebuilding.
		/// </summary>
		private ArrayList m_syncItems;
		/// <summary>
		/// Set only by load, and null until load runs; getReport and the SelectedSyncItemsAction
		/// reload both dereference it.
		/// </summary>
		private ICompareDMAndOMWizardInteraction m_compareWizardInteractor;
		private bool m_firstLoad;
		private ArrayList m_bitmaps;

		////////////////////////////////////////////////////////////////
		// CONSTANT SIZE ATTRIBUTES
		private static int ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH		= 32;
		/// <summary>
		/// Report column widths, like the attribute width above: shorter values are padded with
		/// spaces, and longer ones wrap onto following lines in chunks of this size.
		/// </summary>
		private static int MODEL_VALUE_REPORT_COLUMN_LENGTH			= 32;
		private static int DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH	= 32;

		/// <summary>
		/// Appended after every report cell, so each report line is 3 × (32 + 3) = 105 characters
		/// before the line break.
		/// </summary>
		private static string COLUMN_WIDTH_PADDING 	= "   ";
        private static string CR = "\r\n";

		/// <summary>
		/// Sets up a full-row, multi-select grid with non-clickable headers and three columns 150,
		/// 200 and 200 pixels wide; the rows come from load.
		/// </summary>
		public DiffItemList()
		{
            m_bitmaps   = new ArrayList(10);
            
            m_firstLoad                         = true;
            m_syncItems                         = new ArrayList(10);

            ResourceLoader loader               = GUIResources.queryGUIResources().queryResourceLoader();

            this.FullRowSelect                  = true;
            this.HeaderStyle                    = ColumnHeaderStyle.Nonclickable;
            this.HideSelection                  = false;
            this.LabelEdit                      = false;
            this.MultiSelect                    = true;
            this.GridLines                      = true;

            this.Columns.Add(loader.queryString(LocalizedResourcesConsts_Fields.ATTRIBUTE_COLUMN_TEXT),
                150, HorizontalAlignment.Left);
            this.Columns.Add(loader.queryString(LocalizedResourcesConsts_Fields.DATA_MODEL_COLUMN_TEXT),
                200, HorizontalAlignment.Left);
            this.Columns.Add(loader.queryString(LocalizedResourcesConsts_Fields.OBJECT_MODEL_COLUMN_TEXT),
                200, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Write-only property: assigns value as the SyncAction of the m_syncItems entry at each
        /// selected row's index. The selected items are copied into an array first, so their
        /// indexes are fixed before the reload.
        /// </summary>
        public virtual int SelectedSyncItemsAction
        {
            set
            {
                ListViewItem[] selectedItems = new ListViewItem[base.SelectedItems.Count];
                int j;
                for (j = 0; j < base.SelectedItems.Count; j++)
                    selectedItems[j] = (ListViewItem)base.SelectedItems[j];

                // Indexes are kept, not items, because load clears and recreates every
                // ListViewItem, so the old item objects can no longer be reselected.
                ArrayList selectedItemIndex = new ArrayList(10);
                int i;

                for (i = 0; i < selectedItems.Length; i++)
                {
                    ((ISyncItemInteraction)m_syncItems[selectedItems[i].Index]).SyncAction = value;
                    selectedItemIndex.Add(selectedItems[i].Index);
                }

                // Rebuilds all rows from the stored interactor, which drops the current selection.
                this.load(m_compareWizardInteractor);

                ListViewItem[] newItems = new ListViewItem[base.Items.Count];
                for (int k = 0; k < base.Items.Count; k++)
                    newItems[k] = (ListViewItem)base.Items[k];

                // Reselection by index assumes the reload returns the same items in the same
                // order. For example, if rows 2 and 5 were selected, rows 2 and 5 of the new list
                // are selected; an index past the new row count would throw.
                for (int l = 0; l < selectedItemIndex.Count; l++)
                    newItems[(int)selectedItemIndex[l]].Selected = true;
            }
        }

        public virtual void dispose()
        {
            Dispose();
        }

        /// <summary>
        /// Replaces every row with the interactor's current difference items, in the order of its
        /// list.
        /// </summary>
        public virtual void load(ICompareDMAndOMWizardInteraction interactor)
        {
            ArrayList transformDiffItems;

            // BeginUpdate and EndUpdate suspend redrawing, so the clear and the item-by-item
            // inserts produce a single repaint.
            base.BeginUpdate();
            base.Items.Clear();

            m_compareWizardInteractor = interactor;

            // Initialize the list
            m_syncItems.Clear();

            transformDiffItems = m_compareWizardInteractor.getTransformDiffItems();
            for (int i = 0; i < transformDiffItems.Count; i++)
            {
                ITransformationDifferenceItem transformDiffItem = (ITransformationDifferenceItem)transformDiffItems[i];
                this.addTransformDiffItem(transformDiffItem);
            }

            base.EndUpdate();
            
        }

		/// <summary>
		/// Builds the report from the interactor's difference items, not from the displayed rows.
		/// It writes a model line (the untitled label is used when the name is empty), a date line,
		/// the two given model lines, a header row, an underline row, and one or more lines per
		/// item.
		/// </summary>
		public virtual StringBuilder getReport(String m_sourceDataModelName, String m_targetObjectModelName)
		{
			StringBuilder report = new StringBuilder();
			ArrayList transformDiffItems = m_compareWizardInteractor.getTransformDiffItems();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String modelName = m_compareWizardInteractor.ModelName;
			
			report.Append(loader.queryString(LocalizedResourcesConsts_Fields.MODEL_LABEL_TEXT));
			if(modelName.Length > 0) report.Append(modelName);
			else report.Append(loader.queryString(LocalizedResourcesConsts_Fields.UNTITLED_LABLE_TEXT));
			report.Append(CR);
			
			// Current local time, formatted for the current culture through SupportClass.
			DateTime now = System.DateTime.Now;
			System.Globalization.DateTimeFormatInfo dtfi = 
				SupportClass.GetDateTimeFormatInstance( 2,  2, System.Globalization.CultureInfo.CurrentCulture);
			
			report.Append(loader.queryString(LocalizedResourcesConsts_Fields.DATE_LABEL_TEXT));
            report.Append(SupportClass.FormatDateTime(dtfi, now));
			report.Append(CR+CR);
			report.Append(m_sourceDataModelName);
			report.Append(CR);
			report.Append(m_targetObjectModelName);
			report.Append(CR + CR);
			// Each header has 32 spaces added and is then cut to 32 characters, so short headers
			// are filled out and long ones are truncated; for example, a 9-character header
			// becomes its 9 characters plus 23 spaces.
			report.Append((loader.queryString(LocalizedResourcesConsts_Fields.ATTRIBUTE_COLUMN_TEXT) + getPaddingText(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0, ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
			report.Append((loader.queryString(LocalizedResourcesConsts_Fields.DATA_MODEL_COLUMN_TEXT) + getPaddingText(MODEL_VALUE_REPORT_COLUMN_LENGTH)).Substring(0, MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
			report.Append((loader.queryString(LocalizedResourcesConsts_Fields.OBJECT_MODEL_COLUMN_TEXT) + getPaddingText(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0, DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
			report.Append(CR);
			
			// The one underline string is fitted to each of the three column widths the same way
			// as the headers.
			String columnHeaderUnderline = loader.queryString(LocalizedResourcesConsts_Fields.COLUMN_HEADER_UNDERLINE);
			report.Append((columnHeaderUnderline + getPaddingText(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0, ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
			report.Append((columnHeaderUnderline + getPaddingText(MODEL_VALUE_REPORT_COLUMN_LENGTH)).Substring(0, MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
			report.Append((columnHeaderUnderline + getPaddingText(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0, DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
			report.Append(CR);
			
			for(int i=0; i<transformDiffItems.Count; i++)
			{
				ITransformationDifferenceItem transformDiffItem = (ITransformationDifferenceItem)transformDiffItems[i];
				String attributeText = getAttributeTypeText(transformDiffItem.getType());
				String modelValue = transformDiffItem.DMValue;
				String databaseValue = transformDiffItem.OMValue;
				
				// Null values become empty strings so the Length checks and Substring calls below
				// work for every item.
				if (modelValue == null) modelValue = "";
				if (databaseValue == null) databaseValue = "";
				
				// Each pass prints one physical line, taking up to 32 characters from each column.
				// Any column with text left sets longLineExists so another pass follows, and
				// finished columns print as blanks. Example: a 70-character data model value next
				// to short values prints 32, then 32, then 6 characters padded to 32, over three
				// lines, with the attribute label only on the first.
				bool longLineExists = true;
				while (longLineExists)
				{
					longLineExists = false;
					// A value of exactly 32 characters takes this branch, so it fits on one line
					// without an extra pass.
					if(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH >= attributeText.Length)
					{
						report.Append((attributeText + getPaddingText(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0, ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
						attributeText = "";
					}
					else 
					{
						report.Append(attributeText.Substring(0, ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
						// Keeps the characters after the first 32 for the next pass.
						attributeText = attributeText.Substring(ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH, attributeText.Length - ATTRIBUTE_TYPE_REPORT_COLUMN_LENGTH);
						longLineExists = true;
					}
					if(MODEL_VALUE_REPORT_COLUMN_LENGTH >= modelValue.Length)
					{
						report.Append((modelValue + getPaddingText(MODEL_VALUE_REPORT_COLUMN_LENGTH)).Substring(0, MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
						modelValue = "";
					}
					else 
					{
						report.Append(modelValue.Substring(0, MODEL_VALUE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
						modelValue = modelValue.Substring(MODEL_VALUE_REPORT_COLUMN_LENGTH, modelValue.Length - MODEL_VALUE_REPORT_COLUMN_LENGTH);
						longLineExists = true;
					}
					if(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH >= databaseValue.Length)
					{
						report.Append((databaseValue + getPaddingText(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH)).Substring(0, DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
						databaseValue = "";
					}
					else 
					{
						report.Append(databaseValue.Substring(0, DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH) + COLUMN_WIDTH_PADDING);
						databaseValue = databaseValue.Substring(DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH, databaseValue.Length - DATABASE_VALUE_TYPE_REPORT_COLUMN_LENGTH);
						longLineExists = true;
					}
					report.Append(CR);
				}
			}
			
			return report;
		}

		/// <summary>
		/// Appends a row whose first cell is the attribute label and whose subitems are the data
		/// model and object model values, with nulls replaced by empty strings.
		/// </summary>
		private void addTransformDiffItem(ITransformationDifferenceItem newTransformDiffItem)
		{
            String attribute = this.getAttributeTypeText(newTransformDiffItem.getType());
            String[] s = new String[] { newTransformDiffItem.DMValue, newTransformDiffItem.OMValue };
            for (int i = 0; i < s.Length; i++)
                if (s[i] == null) s[i] = "";

            base.Items.Insert(base.Items.Count, attribute);
            base.Items[base.Items.Count - 1].SubItems.AddRange(s);
		}
		
		/// <summary>
		/// Maps an item's type code to its localized label; a code without a case returns the empty
		/// string that outMsg holds from the start.
		/// </summary>
		private String getAttributeTypeText(int attributeType)
		{
			StringBuilder outString = new StringBuilder("");
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
            String outMsg = outString.ToString();
			switch (attributeType) 
			{
				case 1:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.CLASS_TABLE_NAME_SYNC_ITEM_TEXT );
					break;
				case 2:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.TABLE_COMMENT_SYNC_ITEM_TEXT );
					break;
				case 10:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.ATTR_COLUMN_NAME_SYNC_ITEM_TEXT );
					break;
				case 13:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.COLUMN_DATATYPE_SYNC_ITEM_TEXT );
					break;
				case 12:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.COLUMN_DEFAULT_VALUE_SYNC_ITEM_TEXT );
					break;
				case 11:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.COLUMN_COMMENT_SYNC_ITEM_TEXT );
					break;
				case 14:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.COLUMN_PK_SYNC_ITEM_TEXT );
					break;
				case 21:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.RELATION_COMMENT_SYNC_ITEM_TEXT );
					break;
				case 20:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.RELATION_NAME_SYNC_ITEM_TEXT );
					break;
				case 33:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.RELATION_SELF_MUIT_SYNC_ITEM_TEXT );
					break;
				case 32:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.RELATION_SELF_ROLE_NAME_SYNC_ITEM_TEXT );
					break;
				case 22:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.RELATION_TYPE_SYNC_ITEM_TEXT );
					break;
				case 41:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.RELATION_END_NAME_SYNC_ITEM_TEXT );
					break;
				case 30:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.RELATION_SELF_ROLE_SYNC_ITEM_TEXT );
					break;
				case 0:
					outMsg = loader.queryString( LocalizedResourcesConsts_Fields.UNDEFINED_SYNC_ITEM_TEXT );
					break;
			}
			return outMsg;
		}
		
		/// <summary>
		/// Returns paddingLength spaces, or an empty string for zero or a negative length;
		/// getReport appends it to a value and then trims the result to the column width.
		/// </summary>
		public virtual String getPaddingText(int paddingLength)
		{
			StringBuilder paddingTextBuffer = new StringBuilder();
			String paddingText = paddingTextBuffer.ToString();

			for(int i = 0; i<paddingLength; i++)
			{
				paddingText += " ";
			}
			return paddingText;
		}
	}
}
