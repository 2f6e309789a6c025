/*
 * Fills a details-view list on a tab page with one row per relationship of the bound table. Each
 * row shows the name, identifying or non-identifying, the table's role, and the table at the other
 * end. A Hashtable maps each ListViewItem to its IRelationshipInteraction. A double-click, or the
 * context menu's single item, can then call edit() on that relationship and refresh its row. The
 * menu item is hidden while nothing is selected. load() supplies both the rows and the table, so
 * it runs before any double-click can find an entry.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	
	using com.rational.rose.dm.util.resources;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	public class RelationshipList:GUIElement
	{
		private struct ControlPropertyConsts_Fields
		{
			public const int LISTVIEW_TAB_INDEX = 3;
		} // ControlPropertyConsts
		
		private struct ElementConsts_Fields
		{
			public const int LISTVIEW_HEIGHT_DELTA = 14;
			public const int LISTVIEW_WIDTH_DELTA = 10;
		} // ElementConsts

		private ListView m_listView;
		/// <summary>
		/// The key is a ListViewItem and the value is its IRelationshipInteraction; entries are
		/// added in load().
		/// </summary>
		private Hashtable m_itemInteractionMap;
		/// <summary>
		/// Bound in load(). Its Name decides whether the table appears as parent or child in each
		/// row.
		/// </summary>
		private ITableInteraction m_tableInteractor;

		
		public RelationshipList(TabPage theTabPage):base()
		{
			m_listView = new ListView();
			m_itemInteractionMap = new Hashtable();
			
			// establish current resource loader
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			ColumnHeader columnHeader1 = new ColumnHeader();
			ColumnHeader columnHeader2 = new ColumnHeader();
			ColumnHeader columnHeader3 = new ColumnHeader();
			ColumnHeader columnHeader4 = new ColumnHeader();
			columnHeader1.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NAME_COLUMN_TEXT);
			columnHeader1.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_NAME_COL_WIDTH, 100);
			columnHeader2.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TYPE_COLUMN_TEXT);
			columnHeader2.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_TYPE_COL_WIDTH, 100);
			columnHeader3.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ROLE_COLUMN_TEXT);
			columnHeader3.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_ROLE_COL_WIDTH, 80);
			columnHeader4.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.END_TABLE_COLUMN_TEXT);
			columnHeader4.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_ENDTBL_COL_WIDTH, 100);
			m_listView.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_LISTVIEW_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_LISTVIEW_LOC_Y, 7));
			// With the fallback values, a 400 by 300 tab page gives a 390 by 286 list. The
			// four-way anchor keeps it filling the page on resize.
			m_listView.Size = new Size(theTabPage.Width-resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_LISTVIEW_WIDTH_DELTA, 10), theTabPage.Height-resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_RELLIST_LISTVIEW_WIDTH_DELTA, 14));
			m_listView.TabIndex = 0;
			m_listView.View = View.Details;
			m_listView.FullRowSelect = true;
			m_listView.DoubleClick += new System.EventHandler(this.onDoubleClickList);
			m_listView.Anchor = AnchorStyles.Left|AnchorStyles.Top|AnchorStyles.Right|AnchorStyles.Bottom;
			// The menu's select action reuses the double-click handler, so choosing the item opens
			// the selected relationship just like a double-click.
			m_listView.ContextMenu = new RelationshipListMenu(new System.EventHandler(this.onDoubleClickList), new System.EventHandler(this.onMenuPopup));
			// With single selection, onDoubleClickList only ever sees zero or one selected item.
			m_listView.MultiSelect = false;
			m_listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			
			// prepare list
			// items get added within 'load()'
			m_listView.HideSelection = false;

			m_listView.Columns.Clear();
			m_listView.Columns.AddRange(new ColumnHeader[]{columnHeader1, columnHeader2, columnHeader3, columnHeader4});

			theTabPage.Controls.Add(m_listView);
		} // RelationshipList()

		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// Only recolors the background; the list stays clickable, and readOnlyModel is
			// ignored.
			m_listView.BackColor = enable?SystemColors.Window:SystemColors.Control;
		} // enableControls()

		
		public override void  load(IInteraction interactor)
		{

			// clear list of all elements in order to updata contents
			m_listView.BeginUpdate();
			m_listView.Items.Clear();
			m_tableInteractor = (ITableInteraction) interactor;
			IRelationshipIterator relationshipIt = m_tableInteractor.Relationships;
			while (relationshipIt.hasMore())
			{
				IRelationshipInteraction relationship = null;
				relationship = (IRelationshipInteraction) relationshipIt.next();
				
				// add relationship to list
				ListViewItem column = new ListViewItem();
				// Columns are filled before the item joins the list.
				updateRelationshipInfo(column, relationship);

				m_listView.Items.Add(column);
				// append relationship associated with list item to map
				SupportClass.PutElement(m_itemInteractionMap, column, relationship);
			}
			m_listView.EndUpdate();
		} // load()
		
		
		/// <summary>
		/// When the object is collected, it drops the table reference and empties the item map.
		/// </summary>
		~RelationshipList()
		{
			m_tableInteractor = null;
			m_itemInteractionMap.Clear();
		} // finalize()


		private void  onDoubleClickList(System.Object source, System.EventArgs event_Renamed)
		{
			// Copies the selection into an array; with MultiSelect off, its length is 0 or 1.
			ListViewItem[] selection = new ListViewItem[m_listView.SelectedItems.Count];
			for(int i = 0; i < m_listView.SelectedItems.Count; i++)
				selection[i] = m_listView.SelectedItems[i];
			
			if (selection!=null && selection.Length>0 && selection[0]!=null)
			{
				IRelationshipInteraction relationship = (IRelationshipInteraction) m_itemInteractionMap[selection[0]];
				// Opens the relationship's editor, then rewrites the row, since the edit may
				// change the name, kind or ends.
				relationship.edit();
				updateRelationshipInfo(selection[0], relationship);
			}
		} // onDoubleClickList()


		/// <summary>
		/// Sets the name as the item text, then inserts sub-items at positions 1 to 3. If the table
		/// is the parent, column 3 shows the parent label and column 4 the child's name. A
		/// self-referencing relationship matches the parent test first. If the table is neither
		/// end, only name and kind are filled.
		/// </summary>
		private void  updateRelationshipInfo(ListViewItem listItem, IRelationshipInteraction relationship)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			listItem.Text = relationship.getName();
			if (relationship.Identifying)
			{
				listItem.SubItems.Insert(1, new ListViewItem.ListViewSubItem());
				listItem.SubItems[1].Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IDENTIFYING_RELATIONSHIP);
			}
			else
			{
				listItem.SubItems.Insert(1, new ListViewItem.ListViewSubItem());
				listItem.SubItems[1].Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NON_IDENTIFYING_RELATIONSHIP);
			} // else
			// CompareTo returning 0 means the parent's name equals the bound table's name.
			if (relationship.getParent().Name.CompareTo(this.m_tableInteractor.Name) == 0)
			{
				listItem.SubItems.Insert(2, new ListViewItem.ListViewSubItem());
				listItem.SubItems.Insert(3, new ListViewItem.ListViewSubItem());
				listItem.SubItems[2].Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PARENT_LABEL_TEXT);
				listItem.SubItems[3].Text = relationship.getChild().Name;
			}
			else if (relationship.getChild().Name.CompareTo(this.m_tableInteractor.Name) == 0)
			{
				listItem.SubItems.Insert(2, new ListViewItem.ListViewSubItem());
				listItem.SubItems.Insert(3, new ListViewItem.ListViewSubItem());
				listItem.SubItems[2].Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CHILD_LABEL_TEXT);
				listItem.SubItems[3].Text = relationship.getParent().Name;
			}
		} // updateRelationshipInfo()
		
		
		private void  onMenuPopup(object source, System.EventArgs event_Renamed)
		{
			// The source is the RelationshipListMenu. Index 0 is its only item, so an empty
			// selection hides it.
			if (m_listView.SelectedItems.Count == 0)
				((ContextMenu) source).MenuItems[0].Visible = false;
			else
				((ContextMenu) source).MenuItems[0].Visible = true;
		} // onMenuPopup()
	} // class RelationshipList 
}
