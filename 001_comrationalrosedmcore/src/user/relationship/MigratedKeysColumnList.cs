/*
 * Shows a relationship's migrated key as a three-column list: child column name, parent column
 * name and parent data type. load walks the foreign (child) and parent key constraints' column
 * lists in step, so row N pairs the Nth child column with the Nth parent column. Each row is
 * recorded in a nested map against its child column. When the user edits the first cell,
 * onLabelEdit looks up that column and renames it. If the rename throws, it shows the message,
 * cancels the edit and reopens the editor on the same row.
 */
namespace com.rational.rose.dm.core.user.relationship
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;
	
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util;
	using com.rational.rose.dm.util.resources;
	using static com.rational.rose.dm.core.user.Win32Api;
	
	/// <summary>
	/// Visual element for viewing and editing the list of column names.
	/// </summary>
	internal class MigratedKeysColumnList : GUIElement
	{
		/* Label element */
		private System.Windows.Forms.Label m_label;
		/* List view */
		private System.Windows.Forms.ListView m_listView;
		/// <summary>
		/// Links each list row to the child column it shows. load fills it and onLabelEdit reads it
		/// to find which column to rename.
		/// </summary>
		private MigratedKeyItemMap m_keyItemMap;
		
		public MigratedKeysColumnList(TabPage theTabPage) : base()
		{
			GUIResources resources = GUIResources.queryGUIResources();
			ResourceLoader resourceLoader = resources.queryResourceLoader();
			
			m_label = new System.Windows.Forms.Label();
			m_listView = new System.Windows.Forms.ListView();
			m_keyItemMap = new MigratedKeyItemMap(this);
			
			ColumnHeader childHeader = new ColumnHeader();
			childHeader.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CHILD_COLUMN_TEXT);
			// All three headers use the same resource key and the same default width of 101.
			childHeader.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_COLUMN_HEADER_WIDTH, 101);
			ColumnHeader parentHeader = new ColumnHeader();
			parentHeader.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PARENT_COLUMN_TEXT);
			parentHeader.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_COLUMN_HEADER_WIDTH, 101);
			ColumnHeader dataHeader = new ColumnHeader();
			dataHeader.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DATATYPE_COLUMN_TEXT);
			dataHeader.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_COLUMN_HEADER_WIDTH, 101);
			
			m_label.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LABEL_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LABEL_LOC_Y, 81));
			m_label.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LABEL_WIDTH_DELTA, 10), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LABEL_HEIGHT, 13));
			m_label.TabIndex = 7;
			m_label.TabStop = false;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COLUMNS_LABEL_TEXT_2);
			m_label.AutoSize = true;
			m_listView.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LISTVIEW_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LISTVIEW_LOC_Y, 99));
			// The list fills the page below its top offset, so a 400x300 tab page with default
			// deltas gives a 390x207 list.
			m_listView.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LISTVIEW_WIDTH_DELTA, 10), theTabPage.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_COLMLIST_LISTVIEW_HEIGHT_DELTA, 93));
			m_listView.TabIndex = 8;
			m_listView.TabStop = true;
			m_listView.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			
			
			m_listView.Columns.Clear();
			m_listView.Columns.AddRange(new ColumnHeader[]{childHeader, parentHeader, dataHeader});
			// In details view, label editing changes only the item text, so only the child column
			// name (the first cell) can be edited.
			m_listView.LabelEdit = true;
			m_listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			m_listView.MultiSelect = false;
			m_listView.View = System.Windows.Forms.View.Details;
			m_listView.AfterLabelEdit += new LabelEditEventHandler(this.onLabelEdit);
			
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_listView);
		}
		
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// For a read-only model the list is always disabled and greyed, whatever enable is,
			// and the label keeps its current state.
			if (readOnlyModel)
			{
				m_listView.Enabled = false;
				m_listView.BackColor = SystemColors.Control;
			}
			else
			{
				m_label.Enabled = enable;
				m_listView.Enabled = enable;
				m_listView.BackColor = enable?SystemColors.Window:SystemColors.Control;
			}
		}
		
		
		public override void  load(com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction interactor)
		{
			IRelationshipInteraction relship = (IRelationshipInteraction) interactor;
			
			// BeginUpdate and EndUpdate suppress repainting while every row is rebuilt from the
			// interactor.
			m_listView.BeginUpdate();
			m_listView.Items.Clear();
			
			IKeyConstraintInteraction childKeyConstraint = relship.ForeignConstraint;
			IKeyConstraintInteraction parentKeyConstraint = relship.ParentConstraint;
			// If either constraint is missing, no rows are added and the emptiness check below
			// disables the controls.
			if (childKeyConstraint != null && parentKeyConstraint != null)
			{
				IColumnIterator it = childKeyConstraint.KeyList;
				IColumnIterator comparisonIt = parentKeyConstraint.KeyList;
				
				IColumnInteraction childColumn;
				// Rows stop at the shorter key list, so 3 child columns against 2 parent columns
				// give 2 rows.
				while (it.hasMore() && comparisonIt.hasMore())
				{
					childColumn = it.next();
					ListViewItem listItem = m_listView.Items.Add(childColumn.Name);
					IColumnInteraction parentColumn = comparisonIt.next();
					// Subitem 0 is the item text (the child name), so the parent name goes in at
					// index 1 and the data type at index 2.
					listItem.SubItems.Insert(1, new ListViewItem.ListViewSubItem());
					listItem.SubItems[1].Text = parentColumn.Name;
					listItem.SubItems.Insert(2, new ListViewItem.ListViewSubItem());
					listItem.SubItems[2].Text = parentColumn.DataType;
					m_keyItemMap.add(listItem, childColumn);
				}
			}
			m_listView.EndUpdate();
			// An empty list is disabled as if for an editable model with enable false, leaving
			// nothing to edit.
			if (m_listView.Items.Count == 0)
				enableControls(false, false);
		}
		
		
		private void  onLabelEdit(System.Object sender, System.Windows.Forms.LabelEditEventArgs event_Renamed)
		{
			// Maps the edited row back to its child column; the lookup gives null for a row that
			// load never recorded.
			IColumnInteraction column = m_keyItemMap.get(m_listView.Items[event_Renamed.Item]);
			
			if (column != null)
			{
				// WinForms passes a null Label when the user cancels the edit, and then the column
				// is left untouched.
				if (event_Renamed.Label != null)
				{
					try
					{
						column.Name = event_Renamed.Label;
						// onDataChange runs only after the column has accepted the new name.
						onDataChange();
					}
					catch (com.rational.rose.dm.util.InvalidOperationException exception)
					{
						System.Windows.Forms.MessageBox.Show(m_label.FindForm(), exception.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
						// Cancelling restores the row's previous text, because the model rejected
						// the new name.
						event_Renamed.CancelEdit = true;
						// Posting LVM_EDITLABEL queues the request rather than running it now, so
						// the editor reopens on the same row after this handler and the cancelled
						// edit finish, letting the user try another name.
						User32.PostMessage(m_listView.Handle.ToInt32(), windynamic_Fields.LVM_EDITLABEL, event_Renamed.Item, 0);
					}
				}
			}
		}
		
		/* This is a helpful class which encapsules a Map from the list item
		* in the list view to a IColumnInteraction.
		*/
		private class MigratedKeyItemMap
		{
			private void  InitBlock(MigratedKeysColumnList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MigratedKeysColumnList enclosingInstance;
			virtual public MigratedKeysColumnList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Keyed by ListViewItem, with the child IColumnInteraction as the value.
			/// </summary>
			private System.Collections.Hashtable m_hashTable;
			public MigratedKeyItemMap(MigratedKeysColumnList enclosingInstance) : base()
			{
				InitBlock(enclosingInstance);
				m_hashTable = new System.Collections.Hashtable();
			}
			
			public virtual void  add(System.Windows.Forms.ListViewItem listItem, IColumnInteraction childColumn)
			{
				SupportClass.PutElement(m_hashTable, listItem, childColumn);
			}
			
			
			public virtual IColumnInteraction get(System.Windows.Forms.ListViewItem key)
			{
				// The Hashtable indexer returns null for an absent key, which onLabelEdit checks.
				return (IColumnInteraction) m_hashTable[key];
			}
		}
	}
}
