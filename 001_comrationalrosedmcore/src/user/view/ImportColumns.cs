/*
 * Provides a button that opens a modal dialog listing the columns of every entity the view
 * interactor reports as a view member, so the user can tick the ones to import. The dialog fills a
 * sorted, check-on-click list with wrappers that pair each column interactor with its display
 * name. Import passes each ticked column to the interactor's importColumn and closes; Cancel just
 * closes. Layout comes from resource-loader values with defaults. The buttons are anchored
 * bottom-right and the list to all four sides, so resizing the dialog grows the list.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary>
	/// Handles events and actions for the Import Columns add-in button.
	/// </summary>
	public class ImportColumns : Button
	{
		private IViewInteraction m_interactor;
		
		/// <summary>
		/// The same interactor is handed to every dialog this button opens.
		/// </summary>
		public ImportColumns(IViewInteraction interactor)
		{
			m_interactor = interactor;
			Click += new System.EventHandler(onImportColumnsClick);
		}

 		/// <summary>
		/// Event handler for button click 
		/// </summary>
		private void onImportColumnsClick(System.Object source, System.EventArgs event_Renamed)
		{
			// A new dialog is built on each click, so the list always reflects the current view
			// members. ShowDialog blocks until it closes, and the button's form is its owner.
			ImportColumnsForm form = new ImportColumnsForm(m_interactor);
			form.ShowDialog(FindForm());
		}
		static ImportColumns()
		{
		}
	}
	
	/// <summary>
	/// Summary description for ImportColumnsForm.
	/// </summary>
	public class ImportColumnsForm : Form
	{
		private CheckedListBox m_listBox;
		private IViewInteraction m_interactor;
		private int m_getMinTrackSizeExecutionCount;
		private Point m_minSize;
		
		public ImportColumnsForm(IViewInteraction interactor)
		{
			m_getMinTrackSizeExecutionCount = 0;
			m_interactor = interactor;
			Label label = new System.Windows.Forms.Label();
			m_listBox = new System.Windows.Forms.CheckedListBox();
			System.Windows.Forms.Button impButton = new System.Windows.Forms.Button();
			System.Windows.Forms.Button cnclButton = new System.Windows.Forms.Button();
			System.Windows.Forms.StatusBar statusBar = new System.Windows.Forms.StatusBar();
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			statusBar.BackColor = SystemColors.Control;
			statusBar.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_STSBAR_LOC_X, 0), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_STSBAR_LOC_Y, 280));
			statusBar.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_STSBAR_SIZE_X, 298), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_STSBAR_SIZE_Y, 20));
			statusBar.TabIndex = 0;
			statusBar.Text = "";
			impButton.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_IMPBTN_LOC_X, 136), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_IMPBTN_LOC_Y, 264));
			impButton.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_IMPBTN_SIZE_X, 75), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_IMPBTN_SIZE_Y, 23));
			impButton.TabIndex = 1;
			impButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IMPORT_BUTTON_TEXT);
			impButton.Anchor = AnchorStyles.Right|AnchorStyles.Bottom;
			impButton.Click += new System.EventHandler(onImportClick);
			cnclButton.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_CNCLBTN_LOC_X, 218), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_CNCLBTN_LOC_Y, 264));
			cnclButton.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_CNCLBTN_SIZE_X, 75), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_CNCLBTN_SIZE_Y, 23));
			cnclButton.TabIndex = 2;
			cnclButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CANCEL_BUTTON_TEXT);
			cnclButton.Anchor = AnchorStyles.Right|AnchorStyles.Bottom;
			cnclButton.Click += new System.EventHandler(onCancelClick);
			Icon = resourceLoader.queryIcon(LocalizedResourcesConsts_Fields.TABLE_SPECIFICATION_FORM_ICON);
			this.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IMPORT_COLUMNS_TITLEBAR_TEXT);
			// Enter triggers the import and Escape the cancel button.
			AcceptButton = impButton;
			AutoScaleBaseSize = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_SCALE_SIZE_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_SCALE_SIZE_Y, 13));
			CancelButton = cnclButton;
			ClientSize = new System.Drawing.Size(298, 300);
			ClientSize = new System.Drawing.Size(298, 300);
			MinimizeBox = false;
			ShowInTaskbar = false;
			m_listBox.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LISTBOX_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LISTBOX_LOC_Y, 28));
			m_listBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LISTBOX_SIZE_X, 288), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LISTBOX_SIZE_Y, 228));
			m_listBox.TabIndex = 3;
			// Turning off integral height lets the list take its exact anchored height as the
			// dialog is resized.
			m_listBox.IntegralHeight = false;
			m_listBox.CheckOnClick = true;
			m_listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// Sorting uses each item's ToString, that is the column's correlated name, so item
			// indices follow the sorted order rather than the order in which items were added.
			m_listBox.Sorted = true;
			label.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LABEL_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LABEL_LOC_Y, 12));
			label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LABEL_SIZE_X, 100), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSFORM_LABEL_SIZE_Y, 13));
			label.TabIndex = 4;
			label.TabStop = false;
			label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.AVAILABLE_COLUMNS_LABEL_TEXT);
			// The controls collection is cleared first so it holds exactly these five controls.
			this.Controls.Clear();
			this.Controls.AddRange(new System.Windows.Forms.Control[]{label, m_listBox, cnclButton, impButton, statusBar});
			// The list is filled only after it is set to sorted, so items are placed in name order
			// as they are added.
			load(m_interactor);
		}
		/// <summary>
		/// Wraps a column interactor so the list shows its name while the import handler can cast
		/// the item back to reach the column.
		/// </summary>
		private class ListBoxItem
		{
            /// <summary>
            /// Returns the wrapped column, or null when none was given.
            /// </summary>
            public virtual IEntityColumnInteraction IEntityColumnInteraction
            {
                get
                {
                    IEntityColumnInteraction result = null;
                    if (m_interactor != null)
                        result = m_interactor;
                    return result;
                }
            }
            public ListBoxItem(ImportColumnsForm enclosingInstance, IEntityColumnInteraction interactor)
            {
                InitBlock(enclosingInstance);
                m_interactor = interactor;
            }
            
            public override System.String ToString()
            {
                // Starts as an empty string and becomes the correlated name only when a column is
                // held, so a null column shows as a blank entry.
                System.String result = new System.Text.StringBuilder("").ToString();
                if (m_interactor != null)
                    result = m_interactor.CorrelatedName;
                return result;
            }
            /// <summary>
            /// The finalizer only drops the reference to the column.
            /// </summary>
            ~ListBoxItem()
            {
                m_interactor = null;
            }
            private void  InitBlock(ImportColumnsForm enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            /// <summary>
            /// Set once through InitBlock from the constructor and exposed read-only.
            /// </summary>
            private ImportColumnsForm enclosingInstance;
            public ImportColumnsForm Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
				
            }
            private IEntityColumnInteraction m_interactor;
        }
        /// <summary>
		/// Event handler for button click 
		/// </summary>
		private void  onImportClick(System.Object source, System.EventArgs event_Renamed)
		{
			// Takes a snapshot of the checked indices into an array before importing; checked
			// indices {0, 3} lead to two importColumn calls, for item 0 and then item 3.
			int[] itemIndices = new int[m_listBox.CheckedIndices.Count];
			for (int index = 0; index < m_listBox.CheckedIndices.Count; index++)
				itemIndices[index] = m_listBox.CheckedIndices[index];
			int count = itemIndices.Length;
			for (int index = 0; index < count; index++)
				m_interactor.importColumn(((ListBoxItem) m_listBox.Items[itemIndices[index]]).IEntityColumnInteraction);
			// The dialog closes even when nothing is checked, in which case nothing is imported.
			this.Close();
		}
		/// <summary>
		/// Event handler for button click 
		/// </summary>
		private void  onCancelClick(System.Object source, System.EventArgs event_Renamed)
		{
			this.Close();
		}
		
		/// <summary>
		/// Load the existing information into the dialog box. 
		/// </summary>
		private void  load(IViewInteraction interactor)
		{
			// Walks each view-member entity and then each of its columns. Same-named columns from
			// different entities become separate entries, and no view members leaves the list
			// empty.
			IEntityIterator viewMembers = interactor.ViewMembers;
			while (viewMembers.hasMore())
			{
				IEntityColumnIterator viewColumns = viewMembers.next().EntityColumns;
				while (viewColumns.hasMore())
					m_listBox.Items.Add(new ListBoxItem(this, viewColumns.next()));
			}
		}
		static ImportColumnsForm()
		{
		}
	}
}
