using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
	using System;
	using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
	using DataChangeEvent = com.rational.rose.dm.core.user.foundation.DataChangeEvent;
	using DataChangeEventHandler = com.rational.rose.dm.core.user.foundation.DataChangeEventHandler;
	using IColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
	using IDataTypeInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction;
	using IDefaultValueTypeIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDefaultValueTypeIterator;
	using IDataTypeIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator;
	using IDomainInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction;
	using IDomainIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDomainIterator;
	using PotentiallyDestabilizingDataChangeEvent = com.rational.rose.dm.core.user.shared.PotentiallyDestabilizingDataChangeEvent;
	using User32 = com.rational.rose.dm.core.user.Win32Api.User32;
	using windynamic_Fields = com.rational.rose.dm.core.user.Win32Api.windynamic_Fields;
	
	/// <summary> Knows how to manage itself, such as refreshing itself based on model changes.
	/// This knowledge isn't baked specifically into the UI though, so this could
	/// easily be a lightweight implementation object (for things such as headless).
	/// 
	/// This class is more generally known as a "controller" (the "c" in "MVC") in
	/// cases such as this where -- with the UI not being yet present -- we really don't
	/// know how to implement.
	/// </summary>
	public class ColumnInfo
	{
		virtual public bool Deletable
		{
			get
			{
				// Foreign key columns cannot be deleted from this list.
				return !m_columnInteractor.ForeignKey; 
			}
			
		}
		/// <summary> enabled
		/// Sets whether this element is enabled or not. This method should only be called by the control
		/// that is maintaining this object.
		/// </summary>
		virtual public bool Enabled
		{
			set
			{
				m_enabled = value;
				// Refreshes the check boxes' enabled state, so it needs the check boxes created by
				// addTo.
				updateColumnInfo(); 
			}
			
		}
		/// <summary> visible
		/// Sets whether this element is visible or not. This method should only be called by the control
		/// that is maintaining this object.
		/// </summary>
		virtual public bool Visible
		{
			set
			{
				// Open combo boxes are closed even when becoming visible. The check boxes are null
				// before addTo and after removeFrom, hence the null checks.
				hideEditControls();
				if (m_notNullCheckBox != null)
					m_notNullCheckBox.Visible = value;
				if (m_uniqueCheckBox != null)
					m_uniqueCheckBox.Visible = value;
			}
			
		}
		
		private System.EventHandler m_notNullCheckedHandler;
		private System.EventHandler m_uniqueCheckedHandler;
		private System.EventHandler m_fKPKChangedHandler;
		private System.EventHandler m_dataTypeChangedHandler;
		private System.EventHandler m_defaultValueChangedHandler;
		private System.EventHandler m_domainChangedHandler;
		private System.Windows.Forms.LabelEditEventHandler m_afterLabelEditHandler;
		private System.Windows.Forms.LabelEditEventHandler m_beforeLabelEditHandler;
		
		private IColumnInteraction m_columnInteractor;
		private DataChangeEventHandler m_dataChangeHandler;
		private bool m_editingColumnName;
		private bool m_enabled;
		private System.Windows.Forms.ListViewItem m_realItem;
		private int m_ID;
		private static int s_nextID = 0;
		/// <summary> The summary list which is showing this column.</summary>
		private ColumnSummaryList m_parent;
		private bool m_primaryKeyToggleInProgress;
		
		/// <summary>
		/// Side length in pixels of the square given to each check box in columnResized.
		/// </summary>
		private static int CHECK_BOX_DIMENSION = 13;
		/// <summary> These constants stand for which subitem of each item in a summary list
		/// contains the values that will be displayed as the value for a message.
		/// </summary>
		private static int FK_PK_SUBITEM;
		private static int DATA_TYPE_SUBITEM;
		private static int DEFAULT_VALUE_SUBITEM;
		private static int DOMAIN_SUBITEM;
		private static int NOT_NULL_SUBITEM;
		private static int UNIQUE_SUBITEM;
		
		private System.Windows.Forms.CheckBox m_notNullCheckBox;
		private System.Windows.Forms.CheckBox m_uniqueCheckBox;
		
		private System.Windows.Forms.ComboBox m_fKPKComboBox;
		private System.Windows.Forms.ComboBox m_dataTypeComboBox;
		private System.Windows.Forms.ComboBox m_defaultValueComboBox;
		private System.Windows.Forms.ComboBox m_domainComboBox;
		
		
		private string FKPKText
		{
			get
			{
				string fKPKText = new System.Text.StringBuilder("").ToString();
				bool bPrimaryKey = m_columnInteractor.PrimaryKey;
				bool bForeignKey = m_columnInteractor.ForeignKey;
				ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
				// A column with both flags shows the combined text; a column with neither shows an
				// empty cell.
				if (bPrimaryKey == true && bForeignKey == true)
					fKPKText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_PK_STRING);
				else if (bPrimaryKey == true)
					fKPKText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_STRING);
				else if (bForeignKey == true)
					fKPKText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FK_STRING);
				else
					fKPKText = "";
				return fKPKText;
			}
			
		}
		private bool Editable
		{
			get
			{
				// Foreign key and derived columns are read-only here, as is every column while
				// Enabled is false.
				return !m_columnInteractor.ForeignKey && !m_columnInteractor.Derived && m_enabled; 
			}
			
		}
		private bool UserEditingAnyAttribute
		{
			get
			{
				bool userEditingAnyAttribute;
				// True while a rename or a data type, key or default value combo box is open.
				// onBeforeLabelEdit uses it to refuse starting a rename.
				if (m_editingColumnName || (m_dataTypeComboBox != null && m_dataTypeComboBox.Visible == true) || (m_fKPKComboBox != null && m_fKPKComboBox.Visible == true) || (m_defaultValueComboBox != null && m_defaultValueComboBox.Visible == true))
					userEditingAnyAttribute = true;
				else
					userEditingAnyAttribute = false;
				return userEditingAnyAttribute;
			}
			
		}
		
		/// <summary> Constructs a new instance of this UI element, to display the supplied columnInteractor.
		/// </summary>
		public ColumnInfo(IColumnInteraction columnInteractor)
		{
			m_columnInteractor = columnInteractor;
			// Create and set up the item in which this column information will be stored.
			m_ID = s_nextID++;
			string[] tableColumnBreakdown = new string[ColumnSummaryList.NUM_DISPLAYED_ATTRIBUTES];
			// The array is appended after subitem 0, so slot N - 1 becomes SubItems[N]. For
			// example, an attribute number of 2 is stored in slot 1 and read back as SubItems[2].
			// Every attribute number must lie between 1 and NUM_DISPLAYED_ATTRIBUTES.
			tableColumnBreakdown[FK_PK_SUBITEM - 1] = FKPKText;
			// DependingOnDomain must not be null here, since its name fills the domain cell.
			tableColumnBreakdown[DOMAIN_SUBITEM - 1] = columnInteractor.DependingOnDomain.getName();
			tableColumnBreakdown[DATA_TYPE_SUBITEM - 1] = columnInteractor.DataType;
			tableColumnBreakdown[NOT_NULL_SUBITEM - 1] = "";
			tableColumnBreakdown[UNIQUE_SUBITEM - 1] = "";
			tableColumnBreakdown[DEFAULT_VALUE_SUBITEM - 1] = columnInteractor.DefaultValue;
			
			m_realItem = new System.Windows.Forms.ListViewItem(columnInteractor.Name);
			m_realItem.SubItems.AddRange(tableColumnBreakdown);
			
			// Handlers are created once and kept, so the same delegate can be attached to each new
			// combo box and detached again in hideEditControls.
			m_fKPKChangedHandler = new System.EventHandler(this.onFKPKChanged);
			
			m_dataTypeChangedHandler = new System.EventHandler(this.onDataTypeChanged);
			
			m_defaultValueChangedHandler = new System.EventHandler(this.onDefaultValueChanged);
			
			m_domainChangedHandler = new System.EventHandler(this.onDomainChanged);
		}

		/// <summary>
		/// Each subitem constant equals its attribute number, since "- 1 + 1" cancels. Subitem 0 of
		/// a ListViewItem holds the item's own text, the column name, so attribute numbers start at
		/// 1. The same numbers index the column rectangles passed to columnResized.
		/// </summary>
		static ColumnInfo()
		{
			FK_PK_SUBITEM = ColumnSummaryList.FK_PK_ATTRIBUTE - 1 + 1;
			DATA_TYPE_SUBITEM = ColumnSummaryList.DATA_TYPE_ATTRIBUTE - 1 + 1;
			DEFAULT_VALUE_SUBITEM = ColumnSummaryList.DEFAULT_VALUE_ATTRIBUTE - 1 + 1;
			DOMAIN_SUBITEM = ColumnSummaryList.DOMAIN_ATTRIBUTE - 1 + 1;
			NOT_NULL_SUBITEM = ColumnSummaryList.NOT_NULL_ATTRIBUTE - 1 + 1;
			UNIQUE_SUBITEM = ColumnSummaryList.UNIQUE_ATTRIBUTE - 1 + 1;
		}
		
		public override bool Equals(System.Object compareTo)
		{
			bool result;
			// Identity is the ID only; the interactor is not compared.
			if (compareTo != null && this.GetType().Equals(compareTo.GetType()) && m_ID == ((ColumnInfo) compareTo).m_ID)
				result = true;
			else
				result = false;
			return result;
		}
		/// <summary> addDataChangeEventHandler
		/// This method should be called to add a DataChangeEventHandler which
		/// is to be notified of any changes made to the user interface part of this object.
		/// </summary>
		public virtual void  addDataChangeEventHandler(DataChangeEventHandler newHandler)
		{
			m_dataChangeHandler += newHandler;
		}
		/// <summary> removeDataChangeEventHandler
		/// This method should be called to remove a DataChangeEventHandler which is no longer
		/// to be notified of changes in the user interface part of this object.
		/// </summary>
		public virtual void  removeDataChangeEventHandler(DataChangeEventHandler handler)
		{
			if (handler != null)
			{
				m_dataChangeHandler -= handler;
			}
		}
		/// <summary> addTo
		/// Used to add an instance of this type to a ColumnSummaryList.
		/// </summary>
		public virtual void  addTo(ColumnSummaryList parent)
		{
			// Set a flag to indicate that a column's primary key change is in progress.
			m_primaryKeyToggleInProgress = true;
			
			// Store away the associated ColumnSummaryList.
			m_parent = parent;
			
			// Add this object's ListViewItem to that list.
			parent.Items.Add(m_realItem);
			
			// Create edit controls for checkbox editability and make them invisible.
			createEditControls();
			
			// Redo the text of all the columns of data in the table summary
			updateColumnInfo();
			
			// Add the edit controls to the table summary
			parent.Controls.Add(m_notNullCheckBox);
			parent.Controls.Add(m_uniqueCheckBox);
			hideEditControls();
			
			// Register with the table summary to be informed of edits & edit fields.
			m_afterLabelEditHandler = new System.Windows.Forms.LabelEditEventHandler(onAfterLabelEdit);
			// These handlers are removed again in removeFrom. Calling addTo twice without
			// removeFrom in between would subscribe them twice and create a second pair of check
			// boxes.
			parent.AfterLabelEdit += m_afterLabelEditHandler;
			m_beforeLabelEditHandler = new System.Windows.Forms.LabelEditEventHandler(onBeforeLabelEdit);
			parent.BeforeLabelEdit += m_beforeLabelEditHandler;
			
			// Unset the flag to indicate that a column's primary key change is in progress.
			m_primaryKeyToggleInProgress = false;
		}
		/// <summary> columnResized
		/// Designed to be called by ColumnSummaryList (the table summary), this method positions the
		/// check box controls within the columns appropriately.
		/// </summary>
		public virtual void  columnResized(System.Drawing.Rectangle[] columnWidths)
		{
			// The check boxes are moved where they are: a check box of the list hidden and shown
			// again goes under the list's rows (Mono stacks it below the list's own parts).
			// Get the bounding rectangle for this item's row in the table summary.
			System.Drawing.Rectangle itemBounds = m_realItem.Bounds;
			// Get the bounding rectangles for the two columns in the table summary
			// in which the two check boxes occur.
			System.Drawing.Rectangle notNullBounds = columnWidths[ColumnSummaryList.NOT_NULL_ATTRIBUTE];
			// columnWidths is indexed by attribute number, so it must contain entries for
			// NOT_NULL_ATTRIBUTE and UNIQUE_ATTRIBUTE.
			System.Drawing.Rectangle uniqueBounds = columnWidths[ColumnSummaryList.UNIQUE_ATTRIBUTE];
			// Create a rectangle for the check boxes that are appropriately sized.
			// Have each column contain a checkbox that's centered in the column and
			// centered vertically in the appropriate row.
			System.Drawing.Rectangle checkBoxBounds = new System.Drawing.Rectangle();
			// With a not null column at X 200 and width 60, X is 200 + 30 - 6 = 224. With a row at
			// Y 40 and height 17, Y is 40 + (17 - 13) / 2 = 42. Integer division rounds down.
			checkBoxBounds.X = notNullBounds.X + notNullBounds.Width / 2 - CHECK_BOX_DIMENSION / 2;
			checkBoxBounds.Y = itemBounds.Y + (itemBounds.Height - CHECK_BOX_DIMENSION) / 2;
			checkBoxBounds.Width = CHECK_BOX_DIMENSION;
			checkBoxBounds.Height = CHECK_BOX_DIMENSION;
			// Switch to the new bounds
			m_notNullCheckBox.Bounds = checkBoxBounds;
			m_notNullCheckBox.Visible = true;
			
			// Now do the same for unique check.
			checkBoxBounds.X = uniqueBounds.X + uniqueBounds.Width / 2 - CHECK_BOX_DIMENSION / 2;
			m_uniqueCheckBox.Bounds = checkBoxBounds;
			m_uniqueCheckBox.Visible = true;
		}
		/// <summary> delete
		/// Removes this column from the list and from its table when the user asks for
		/// it to be deleted.
		/// </summary>
		public virtual void  delete()
		{
			// The row and its controls are removed before the model drops the column.
			removeFrom();
			m_columnInteractor.Table.removeColumn(m_columnInteractor);
		}
		/// <summary> deselect
		/// Used to deselect an instance of this type.
		/// </summary>
		public virtual void  deselect()
		{
			hideEditControls();
		}
		/// <summary> duplicate
		/// Used to duplicate an instance of this type.
		/// </summary>
		public virtual ColumnInfo duplicate()
		{
			// The copy shares the interactor but gets a new ID and no list. It must go through
			// addTo before anything that touches its check boxes.
			return new ColumnInfo(m_columnInteractor);
		}
		/// <summary> edit
		/// Opens a window for editing this column by the user and then refreshes
		/// the displayed values.
		/// </summary>
		public virtual void  edit()
		{
			m_columnInteractor.edit();
			// Raised around the refresh so that calls to primaryKeyToggled during it are ignored.
			m_primaryKeyToggleInProgress = true;
			updateColumnInfo();
			m_primaryKeyToggleInProgress = false;
		}
		/// <summary> editAttribute
		/// Used to initiate editting of an attribute of this column.
		/// </summary>
		public virtual void  editAttribute(int whichAttribute, System.Drawing.Rectangle bounds)
		{
			// Nothing opens for a read-only column. When the attribute's model check fails, the
			// call only closes any open combo box.
			if (Editable == true)
			{
				// First, hide any other edit controls.
				hideEditControls();
				
				// Now deal with the attribute approrpiately.
				if (ColumnSummaryList.DATA_TYPE_ATTRIBUTE == whichAttribute && m_columnInteractor.queryIsDataTypeChangeble() == true)
					editDataTypeAttribute(bounds);
				else if (ColumnSummaryList.DEFAULT_VALUE_ATTRIBUTE == whichAttribute && m_columnInteractor.queryIsDefaultValueChangeable() == true && m_columnInteractor.DataTypeInteraction.queryCanBeDefaulted() == true)
					editDefaultValueAttribute(bounds);
				else if (ColumnSummaryList.DOMAIN_ATTRIBUTE == whichAttribute && m_columnInteractor.queryIsDomainChangeable() == true)
					editDomainAttribute(bounds);
				else if (ColumnSummaryList.FK_PK_ATTRIBUTE == whichAttribute && m_columnInteractor.queryIsPrimaryKeyChangeable() == true)
					editFKPKAttribute(bounds);
			}
		}
		/// <summary> primaryKeyToggled
		/// Called by the table summary to indicate that the primary key attribute flag has been toggled.
		/// This method uses this flag to determine whether or not it is time to issue a data changed
		/// event.
		/// </summary>
		public virtual void  primaryKeyToggled()
		{
			// While the flag is raised this method does nothing. That covers refreshes, addTo,
			// edit, swapPositions and a toggle already under way, so a toggle triggered by a
			// listener's reaction is ignored.
			if (m_primaryKeyToggleInProgress == false)
			{
				// Set the flag inidicating that we are editting column pk currently to recursively weed
				// out infinite loops.
				m_primaryKeyToggleInProgress = true;
				
				// Check to see if it is safe to edit (toggle) the primary key attribute
				// (for both editing and non-editing users).
				if (m_columnInteractor.ForeignKey || m_enabled == false || m_columnInteractor.DataTypeInteraction.queryCanBeInPrimaryKey() == false)
				{
					// The primary key attribute cannot be toggled for this column.
				}
				else
				{
					// Toggle the primary key attribute on the columnInteractor.
					m_columnInteractor.PrimaryKey = !m_columnInteractor.PrimaryKey;
					// A key change is reported with the destabilizing event type rather than the
					// plain DataChangeEvent used for other edits.
					fireChangeNotification(new PotentiallyDestabilizingDataChangeEvent());
				}
				// Unset the flag indicating we are editting column pk currently.
				m_primaryKeyToggleInProgress = false;
			}
		}
		/// <summary> removeFrom
		/// Remove this object from the associated ColumnSummaryList.
		/// </summary>
		public virtual void  removeFrom()
		{
			// Does nothing when not attached. Afterwards the check boxes are null, so
			// updateColumnInfo, columnResized and the Enabled setter need a new addTo first.
			if (m_parent != null)
			{
				hideEditControls();
				m_parent.Items.Remove(m_realItem);
				m_parent.Controls.Remove(m_notNullCheckBox);
				m_parent.Controls.Remove(m_uniqueCheckBox);
				m_parent.AfterLabelEdit -= m_afterLabelEditHandler;
				m_parent.BeforeLabelEdit -= m_beforeLabelEditHandler;
				m_notNullCheckBox.Dispose();
				m_uniqueCheckBox.Dispose();
				m_notNullCheckBox = null;
				m_uniqueCheckBox = null;
				m_parent = null;
			}
		}
		/// <summary> select
		/// Used to select an instance of this type.
		/// </summary>
		public virtual void  select()
		{
			// Requires m_parent. The list is focused first so the row shows as focused and
			// selected, which also pulls focus back from a clicked check box.
			m_parent.Focus();
			m_realItem.EnsureVisible();
			m_realItem.Focused = true;
			m_realItem.Selected = true;
		}
		/// <summary> swapPositions
		/// Used to swap an instance of this type with the supplied instance of ColumnInfo.
		/// </summary>
		public virtual void  swapPositions(ColumnInfo otherColumn)
		{
			// Store away the current positions of each column
			int firstPosition = m_realItem.Index;
			int secondPosition = otherColumn.m_realItem.Index;
			
			// Use the primary key changed flag to stop events from
			// telling the back end that stuff has changed
			m_primaryKeyToggleInProgress = true;
			otherColumn.m_primaryKeyToggleInProgress = true;
			//Next two calls change the columns position within the table summary UI control.
			m_parent.Items.RemoveAt(firstPosition);
			m_parent.Items.Insert(secondPosition, m_realItem);
			
			// Now swap the columns in the model
			m_columnInteractor.swap(otherColumn.m_columnInteractor);
			
			m_primaryKeyToggleInProgress = false;
			otherColumn.m_primaryKeyToggleInProgress = false;
		}
		
		~ColumnInfo()
		{
		}
		
		/// <summary> Constructs the check box edit controls shown in the table summary
		/// display and assigns each its event handler.
		/// This method is called by addTo.
		/// </summary>
		private void  createEditControls()
		{
			// Construct the check box for whether this column is "NOT NULL";
			// make sure not visible.
			m_notNullCheckBox = new System.Windows.Forms.CheckBox();
			m_notNullCheckBox.Visible = false;
			m_notNullCheckBox.CheckedChanged += m_notNullCheckedHandler = new System.EventHandler(this.onNotNullChecked);
			
			// Construct the check box for whether this column is "UNIQUE";
			// make sure not visible.
			m_uniqueCheckBox = new System.Windows.Forms.CheckBox();
			m_uniqueCheckBox.Visible = false;
			m_uniqueCheckBox.CheckedChanged += m_uniqueCheckedHandler = new System.EventHandler(this.onUniqueChecked);
		}
		/// <summary> Constructs a drop down box to be used to edit the PK/FK fields.</summary>
		private void  editFKPKAttribute(System.Drawing.Rectangle bounds)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Create and initialize the comboBox
			m_fKPKComboBox = new System.Windows.Forms.ComboBox();
			m_fKPKComboBox.Bounds = bounds;
			m_fKPKComboBox.Sorted = true;
			m_fKPKComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			
			// Add the parent that it belongs to.
			m_parent.Controls.Add(m_fKPKComboBox);
			
			//add the combobox items
			m_fKPKComboBox.Items.Add(new System.Text.StringBuilder("").ToString());
			m_fKPKComboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.PK_STRING));
			
			// Initialize which item is selected based on the item's value.
			m_fKPKComboBox.SelectedIndex = m_fKPKComboBox.FindStringExact(m_realItem.SubItems[FK_PK_SUBITEM].Text);
			// Attached only now, so selecting the current value writes nothing back.
			m_fKPKComboBox.SelectedIndexChanged += m_fKPKChangedHandler;
			
			// Expand & display it.
			m_fKPKComboBox.DroppedDown = true;
			m_fKPKComboBox.Visible = true;
		}
		/// <summary> Constructs a drop down box to be used to edit the data type.</summary>
		private void  editDataTypeAttribute(System.Drawing.Rectangle bounds)
		{
			// Create and initialize the comboBox
			m_dataTypeComboBox = new System.Windows.Forms.ComboBox();
			m_dataTypeComboBox.Bounds = bounds;
			m_dataTypeComboBox.Sorted = true;
			m_dataTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			
			// Add the parent that it belongs to.
			m_parent.Controls.Add(m_dataTypeComboBox);
			
			IDataTypeIterator columnDataTypes = m_columnInteractor.queryAvailableDataTypes();
			while (columnDataTypes.hasMore())
			{
				m_dataTypeComboBox.Items.Add(new ColumnInfo.DataType(this, columnDataTypes.next()));
			}
			
			// Initialize which item is selected based on the item's value.
			m_dataTypeComboBox.SelectedIndex = m_dataTypeComboBox.FindString(m_realItem.SubItems[DATA_TYPE_SUBITEM].Text);
			// Attached only now, so selecting the current value writes nothing back.
			m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler;
			
			// Expand & display it.
			m_dataTypeComboBox.DroppedDown = true;
			m_dataTypeComboBox.Visible = true;
		}
		/// <summary> Constructs a drop down box to be used to edit the default value type.</summary>
		private void  editDefaultValueAttribute(System.Drawing.Rectangle bounds)
		{
			// Create and initialize the comboBox
			m_defaultValueComboBox = new System.Windows.Forms.ComboBox();
			m_defaultValueComboBox.Bounds = bounds;
			m_defaultValueComboBox.Sorted = true;
			m_defaultValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			
			// Add the parent it belongs to.
			m_parent.Controls.Add(m_defaultValueComboBox);
			
			// Add a list of suggested default values.
			// WARNING: this is dependent on the selected data type.
			string dataTypeText = m_columnInteractor.DataType;
			IDataTypeIterator dataTypeIter = m_columnInteractor.queryAvailableDataTypes();
			while (dataTypeIter.hasMore())
			{
				IDataTypeInteraction dataTypeInteraction = dataTypeIter.next();
				// Suggestions come only from the data type whose name equals the column's current
				// one. With no match the list stays empty.
				if (dataTypeText.CompareTo(dataTypeInteraction.Name) == 0)
				{
					IDefaultValueTypeIterator defaultValueTypeIter = dataTypeInteraction.queryDefaultValueTypes();
					while (defaultValueTypeIter.hasMore())
					{
						m_defaultValueComboBox.Items.Add(defaultValueTypeIter.next());
					}
					string specifiedDefaultValue = m_columnInteractor.DefaultValue;
					// The current default is added when it is not one of the suggestions.
					if (- 1 == m_defaultValueComboBox.FindStringExact(specifiedDefaultValue))
					{
						m_defaultValueComboBox.Items.Add(specifiedDefaultValue);
					}
					break;
				}
			}
			
			// Initialize which item is selected based on the item's value.
			int selectedIndex = m_defaultValueComboBox.FindStringExact(m_realItem.SubItems[DEFAULT_VALUE_SUBITEM].Text);
			// The list is dropped down only when the current value is found in it. Otherwise the
			// box is shown collapsed with nothing selected.
			if (selectedIndex >= 0)
			{
				m_defaultValueComboBox.SelectedIndex = selectedIndex;
				m_defaultValueComboBox.DroppedDown = true;
			}
			// TextChanged drives this box rather than the selection, because the DropDown style
			// accepts typed text. Each change of text updates the model and notifies listeners; it is
			// attached only now, so selecting the current value writes nothing back.
			m_defaultValueComboBox.TextChanged += m_defaultValueChangedHandler;
			// Display it.
			m_defaultValueComboBox.Visible = true;
		}
		/// <summary> Constructs a drop down box to be used to edit the domain.</summary>
		private void  editDomainAttribute(System.Drawing.Rectangle bounds)
		{
			// Create and initialize the comboBox
			m_domainComboBox = new System.Windows.Forms.ComboBox();
			m_domainComboBox.Bounds = bounds;
			m_domainComboBox.Sorted = true;
			m_domainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			
			// Add the parent it belongs to.
			m_parent.Controls.Add(m_domainComboBox);
			
			IDomainIterator columnDomains = m_columnInteractor.queryAvailableDependingOnDomains();
			while (columnDomains.hasMore())
			{
				m_domainComboBox.Items.Add(new ColumnInfo.Domain(this, columnDomains.next()));
			}
			
			// Initialize the selected item.
			m_domainComboBox.SelectedIndex = m_domainComboBox.FindStringExact(m_realItem.SubItems[DOMAIN_SUBITEM].Text);
			// Attached only now, so selecting the current value writes nothing back.
			m_domainComboBox.SelectedIndexChanged += m_domainChangedHandler;
			
			// Expand & display it.
			m_domainComboBox.DroppedDown = true;
			m_domainComboBox.Visible = true;
		}
		/// <summary> fireChangeNotification
		/// Called to fire the change notification.
		/// </summary>
		private void  fireChangeNotification()
		{
			fireChangeNotification(null);
		}
		/// <summary> fireChangeNotification
		/// Called to fire the change notification.
		/// </summary>
		private void fireChangeNotification(DataChangeEvent eventInfo)
		{
			// With no listeners nothing is sent. A null event is replaced by a plain
			// DataChangeEvent.
			if (m_dataChangeHandler != null)
				m_dataChangeHandler(this, eventInfo != null?eventInfo:new DataChangeEvent());
		}
		/// <summary> hideEditControls
		/// Hides any existing edit controls that are visible.
		/// </summary>
		private void  hideEditControls()
		{
			// The selection handler is detached before Dispose, so tearing the box down cannot
			// push a change into the model. m_parent is needed here; combo boxes are only created
			// after addTo has set it.
			if (m_fKPKComboBox != null)
			{
				m_fKPKComboBox.Visible = false;
				m_fKPKComboBox.SelectedIndexChanged -= m_fKPKChangedHandler;
				m_fKPKComboBox.Dispose();
				m_parent.Controls.Remove(m_fKPKComboBox);
				m_fKPKComboBox = null;
			}
			
			if (m_dataTypeComboBox != null)
			{
				m_dataTypeComboBox.Visible = false;
				m_dataTypeComboBox.SelectedIndexChanged -= m_dataTypeChangedHandler;
				m_dataTypeComboBox.Dispose();
				m_parent.Controls.Remove(m_dataTypeComboBox);
				m_dataTypeComboBox = null;
			}
			
			if (m_defaultValueComboBox != null)
			{
				m_defaultValueComboBox.Visible = false;
				m_defaultValueComboBox.SelectedIndexChanged -= m_defaultValueChangedHandler;
				m_defaultValueComboBox.Dispose();
				m_parent.Controls.Remove(m_defaultValueComboBox);
				m_defaultValueComboBox = null;
			}
			
			if (m_domainComboBox != null)
			{
				m_domainComboBox.Visible = false;
				m_domainComboBox.SelectedIndexChanged -= m_domainChangedHandler;
				m_domainComboBox.Dispose();
				m_parent.Controls.Remove(m_domainComboBox);
				m_domainComboBox = null;
			}
		}
		/// <summary> onAfterLabelEdit
		/// Event handler called every time a label is changed.
		/// </summary>
		private void  onAfterLabelEdit(System.Object source, System.Windows.Forms.LabelEditEventArgs event_Renamed)
		{
			// The list raises label events for every row, so each ColumnInfo handles only its own
			// index.
			if (event_Renamed.Item == m_realItem.Index)
			{
				// Cleared first so the reissued edit below passes the check in onBeforeLabelEdit
				// again.
				m_editingColumnName = false;
				// Label is null when the user cancelled the edit, and the model is then left
				// alone.
				if (null != event_Renamed.Label)
				{
					try
					{
						// The model may reject the name by throwing. The edit is then cancelled
						// and the row keeps its old text.
						m_columnInteractor.Name = event_Renamed.Label;
						fireChangeNotification();
					}
					catch (com.rational.rose.dm.util.InvalidOperationException e)
					{
						System.Windows.Forms.MessageBox.Show(e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
						
						// Don't let bad values be sent to the editor!
						event_Renamed.CancelEdit = true;
						// Reissue this edit so they can try again.
						User32.PostMessage(m_parent.Handle.ToInt32(), windynamic_Fields.LVM_EDITLABEL, m_realItem.Index, 0);
					}
				}
			}
		}
		/// <summary> onBeforeLabelEdit
		/// Event handler called every time a label edit is requested.
		/// </summary>
		private void onBeforeLabelEdit(System.Object source, System.Windows.Forms.LabelEditEventArgs event_Renamed)
		{
			if (event_Renamed.Item == m_realItem.Index)
			{
				//See if we're editing the name, which can cause us to lose the ctrl signal on
				//a selected item and thus cause the Model and UI to get out of sync.
				if (!Editable || UserEditingAnyAttribute)
				{
					event_Renamed.CancelEdit = true;
				}
				else
				{
					m_editingColumnName = true;
				}
			}
		}
		/// <summary> onFKPKChanged
		/// Event handler called each time an item is selected in the PK/FK list.
		/// </summary>
		private void onFKPKChanged(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_fKPKComboBox.SelectedItem != null)
			{
				// The empty entry means no primary key. Only strings are added in
				// editFKPKAttribute, so the cast holds.
				if (((System.String) m_fKPKComboBox.SelectedItem).Equals(""))
				{
					m_columnInteractor.PrimaryKey = false;
					m_realItem.SubItems[FK_PK_SUBITEM].Text = FKPKText;
				}
				else
				{
					// A ROWID column is refused as a primary key. The message is shown and the
					// model keeps its previous key state.
					if (m_columnInteractor.DataType.Equals("ROWID"))
					{
						System.Windows.Forms.MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ROWID_COL_CANNOT_BE_PK), GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
					}
					else
					{
						m_columnInteractor.PrimaryKey = true;
						m_realItem.SubItems[FK_PK_SUBITEM].Text = FKPKText;
					}
				}
				// Announce that things have changed!
				fireChangeNotification();
				// Let folks know about changes to the data
				updateColumnInfo();
			}
		}
		/// <summary> onDataTypeChanged
		/// Event handler called each time an item is selected in the data type list.
		/// </summary>
		private void  onDataTypeChanged(System.Object source, System.EventArgs event_Renamed)
		{
			ColumnInfo.DataType selectedDataType = (ColumnInfo.DataType) m_dataTypeComboBox.SelectedItem;
			if (selectedDataType != null)
			{
				// ROWID rules apply here. A primary key column cannot become ROWID, and a table
				// may hold only one ROWID column, though re-selecting this column's own ROWID type
				// passes. A refusal leaves the model unchanged and fires nothing.
				if (m_columnInteractor.PrimaryKey == true && selectedDataType.ToString().Equals("ROWID"))
				{
					System.Windows.Forms.MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.PK_COL_CANNOT_BE_ROWID), GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
				}
				else if (m_columnInteractor.Table.queryHasROWIDColumn() == true && selectedDataType.ToString().Equals("ROWID") && !selectedDataType.ToString().Equals(m_columnInteractor.DataType))
				{
					System.Windows.Forms.MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ONE_ROWID_COLUMN_ALLOW), GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
				}
				else
				{
					// Update the column.
					m_columnInteractor.DataType = selectedDataType.ToString();
					// Handle this as a special case to update this column specifically.
					m_realItem.SubItems[DATA_TYPE_SUBITEM].Text = selectedDataType.ToString();
					// Announce that things have changed!
					fireChangeNotification();
				}
			}
		}
		/// <summary> onDefaultValueChanged
		/// Event handler called each time the text of the default value box changes.
		/// </summary>
		private void  onDefaultValueChanged(System.Object source, System.EventArgs event_Renamed)
		{
			System.String selectedDefaultValue = m_defaultValueComboBox.Text;
			if (selectedDefaultValue != null)
			{
				// Update the column.
				m_columnInteractor.DefaultValue = selectedDefaultValue;
				// Handle this as a special case to update this column specifically.
				m_realItem.SubItems[DEFAULT_VALUE_SUBITEM].Text = selectedDefaultValue;
				// Announce that things have changed!
				fireChangeNotification();
			}
		}
		/// <summary> onDomainChanged
		/// Event handler called each time an item is selected in the domain list.
		/// </summary>
		private void  onDomainChanged(System.Object source, System.EventArgs event_Renamed)
		{
			ColumnInfo.Domain selectedDomain = (ColumnInfo.Domain) m_domainComboBox.SelectedItem;
			if (selectedDomain != null)
			{
				IDomainInteraction domainInteraction = selectedDomain.toDomainInteraction();
				System.String dataType = "";
				// A null domain or the void domain adapter contributes no data type, so the ROWID
				// checks below cannot refuse it.
				if (domainInteraction != null && !(domainInteraction is com.rational.rose.dm.core.feature.invocation.construction.adapters.VoidDomainInteractionTransitoryAdapter))
				{
					dataType = domainInteraction.DataType;
				}
				
				// The same ROWID rules as in onDataTypeChanged apply, checked through the domain's
				// data type and in the opposite order.
				if (m_columnInteractor.Table.queryHasROWIDColumn() == true && dataType.Equals("ROWID") && !m_columnInteractor.DataType.Equals(dataType))
				{
					System.Windows.Forms.MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ONE_ROWID_COLUMN_ALLOW), GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
				}
				else if (m_columnInteractor.PrimaryKey == true && dataType.Equals("ROWID"))
				{
					System.Windows.Forms.MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.PK_COL_CANNOT_BE_DOMAIN_ROWID), GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
				}
				else
				{
					// A domain may carry its own data type, so the whole row is refreshed after
					// the notification.
					m_columnInteractor.DependingOnDomain = selectedDomain.toDomainInteraction();
					// Handle this as a special case to update this column specifically.
					m_realItem.SubItems[DOMAIN_SUBITEM].Text = selectedDomain.ToString();
					
					// Announce that things have changed!
					fireChangeNotification();
					
					// Let folks know this might have changed the data type as well!
					updateColumnInfo();
				}
			}
		}
		
		/// <summary> onNotNullChecked
		/// Event handler called every time the notNullCheckBox is checked--also
		/// reselects this column.
		/// </summary>
		private void  onNotNullChecked(System.Object source, System.EventArgs event_Renamed)
		{
			// The check box means NOT NULL, so the model flag is its inverse.
			m_columnInteractor.Nullable = !m_notNullCheckBox.Checked;
			fireChangeNotification();
			select();
		}
		/// <summary> onUniqueChecked
		/// Event handler called every time the uniqueCheckBox is checked--also
		/// reselects this column.
		/// </summary>
		private void  onUniqueChecked(System.Object source, System.EventArgs event_Renamed)
		{
			m_columnInteractor.UniqueKey = m_uniqueCheckBox.Checked;
			fireChangeNotification();
			select();
		}
		/// <summary> updateColumnInfo
		/// Called to re-synchronize this object's view of things with the comptonent's view of things.
		/// </summary>
		private void  updateColumnInfo()
		{
			// Set a flag to indicate that a column's primary key change is in progress.
			m_primaryKeyToggleInProgress = true;
			// Also hide the "not null" check box events temporarily
			m_notNullCheckBox.CheckedChanged -= m_notNullCheckedHandler;
			// Both handlers stay detached while Checked is set below. Otherwise a refresh would
			// write the same value back to the model, fire a change notification and call select()
			// for the row. Requires the check boxes from addTo; they are null before it and after
			// removeFrom.
			m_uniqueCheckBox.CheckedChanged -= m_uniqueCheckedHandler;
			
			// Redo the text of all the columns of data in the table summary
			m_realItem.Text = m_columnInteractor.Name;
			m_realItem.SubItems[FK_PK_SUBITEM].Text = FKPKText;
			m_realItem.SubItems[DOMAIN_SUBITEM].Text = m_columnInteractor.DependingOnDomain.getName();
			m_realItem.SubItems[DATA_TYPE_SUBITEM].Text = m_columnInteractor.DataType;
			m_realItem.SubItems[DEFAULT_VALUE_SUBITEM].Text = m_columnInteractor.DefaultValue;
			m_notNullCheckBox.Checked = !m_columnInteractor.Nullable;
			m_uniqueCheckBox.Checked = m_columnInteractor.UniqueKey;
			
			// Foreign key, derived or disabled columns still show their check box values but
			// cannot change them.
			if (!Editable)
			{
				m_notNullCheckBox.Enabled = false;
				m_uniqueCheckBox.Enabled = false;
			}
			else
			{
				// Not null is editable only when the model allows changing it, nullability is
				// enabled and the data type can be nullable. Unique is editable only when it is
				// changeable and the data type can be in a unique constraint.
				if (m_columnInteractor.queryIsNullableChangeable() == false)
					m_notNullCheckBox.Enabled = false;
				else
					m_notNullCheckBox.Enabled = m_columnInteractor.queryIsNullableEnabled() && m_columnInteractor.DataTypeInteraction.queryCanBeNullable();
				
				if (m_columnInteractor.queryIsUniqueConstraintChangeable() == false)
					m_uniqueCheckBox.Enabled = false;
				else
					m_uniqueCheckBox.Enabled = m_columnInteractor.DataTypeInteraction.queryCanBeInUniqueConstraint();
			}
			
			m_notNullCheckBox.CheckedChanged += m_notNullCheckedHandler;
			m_uniqueCheckBox.CheckedChanged += m_uniqueCheckedHandler;
			// This flag is cleared unconditionally, so a caller that raised it before calling this
			// method no longer has it raised afterwards.
			m_primaryKeyToggleInProgress = false;
		}
		
		/// <summary> DataType
		/// A smart DataTypeInteraction object that includes a toString method for display.
		/// </summary>
		private class DataType
		{
			public ColumnInfo Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(ColumnInfo enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DataType(ColumnInfo enclosingInstance, IDataTypeInteraction dataTypeInteraction)
			{
				InitBlock(enclosingInstance);
				m_dataType = dataTypeInteraction;
			}
			/// <summary> toString
			/// Returns the display name to use for this type in the GUI.
			/// </summary>
			public override System.String ToString()
			{
				// Name is what the combo box displays, sorts and searches by.
				return m_dataType.Name;
			}
			public virtual IDataTypeInteraction toDataTypeInteraction()
			{
				return m_dataType;
			}
			
			private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction m_dataType;
			private ColumnInfo enclosingInstance;
		}

		/// <summary> Domain
		/// A smart DomainInteraction object that includes a toString method for display.
		/// </summary>
		private class Domain
		{
			public ColumnInfo Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(ColumnInfo enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public Domain(ColumnInfo enclosingInstance, IDomainInteraction domainInteraction)
			{
				InitBlock(enclosingInstance);
				m_domain = domainInteraction;
			}
			/// <summary> toString
			/// Returns the display name to use for this type in the GUI.
			/// </summary>
			public override System.String ToString()
			{
				// Name is what the combo box displays, sorts and searches by.
				return m_domain.Name;
			}
			public virtual IDomainInteraction toDomainInteraction()
			{
				return m_domain;
			}
			
			private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction m_domain;
			private ColumnInfo enclosingInstance;
		}
	}
}
