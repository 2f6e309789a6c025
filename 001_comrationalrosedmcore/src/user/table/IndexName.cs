/*
 * Builds the index selector row of the index tab: a label, a sorted drop-down list of index names,
 * and New, Rename and Delete buttons, each placed from resource values with fallbacks. Index
 * interactors are kept in a table keyed by name, and the list holds the same names as strings, so
 * the current interactor is always found through m_comboBox.Text. Every selection change goes
 * through updateUI, whether it comes from the user, load, a button or the SelectedConstraint
 * setter. updateUI stores the current interactor, refreshes the button states and reports the
 * index to the page through the name-changed handler.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.user.table;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.table 
{
	using System.Windows.Forms;
	using System.Drawing;
	
	/// <summary> The property element for index name.
	/// 
	/// </summary>
	public class IndexName:GUIElement, LocalizedResourcesConsts
	{
		/// <summary> Sets the selected index of the combobox.
		/// </summary>
		public virtual IIndexInteraction SelectedConstraint
		{
			set
			{
				// Selects the list entry matching the interactor's name and notifies the page; a
				// null value clears the current index and disables the list, Rename and Delete.
				updateUI(value, ComboBoxUpdateState.UPDATE_COMBOBOX);
			}
			
		}
		private System.Windows.Forms.ComboBox m_comboBox;
		private System.Windows.Forms.Button m_addButton;
		private System.Windows.Forms.Button m_renameButton;
		private System.Windows.Forms.Button m_removeButton;
		private System.Windows.Forms.Label m_label;
		private ITableInteraction m_interactor;
		/// <summary>
		/// The index currently shown, or null. load reselects it when it is non-null rather than
		/// falling back to the first entry.
		/// </summary>
		private IIndexInteraction m_indexInteractor;
		/// <summary>
		/// Maps each index name to its IIndexInteraction; it must stay in step with the list items,
		/// since lookups use the list text.
		/// </summary>
		private System.Collections.Hashtable m_indexes;
		private IndexPage m_propertyPage;
		/// <summary>
		/// Kept so updateUI can detach and reattach exactly the same delegate around selection
		/// changes it makes itself.
		/// </summary>
		private EventHandler m_selectedConstraintChangedHandler;
		/// <summary>
		/// Called by updateUI with an IndexChangeEvent on every selection change, so the page can
		/// reload the elements that depend on the index.
		/// </summary>
		private EventHandler m_nameChangedHandler;
		
		/// <summary> The constructor.
		/// </summary>
		/// <param name="theTabPage">   The tab containing this control
		/// </param>
		/// <param name="nameChangedHandler">   Called when the selected index changes
		/// </param>
		public IndexName(IndexPage theTabPage, EventHandler nameChangedHandler)
		{
			m_propertyPage = theTabPage;
			m_nameChangedHandler = nameChangedHandler;
			
			m_label = new System.Windows.Forms.Label();
			m_comboBox = new System.Windows.Forms.ComboBox();
			m_addButton = new System.Windows.Forms.Button();
			m_renameButton = new System.Windows.Forms.Button();
			m_removeButton = new System.Windows.Forms.Button();

			m_indexes = new System.Collections.Hashtable();
			
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			
			// Each position and size comes from the resource loader, and the second argument is
			// the fallback.
			Point labelLoc = new Point(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_LABEL_LOC_X, 5), 
										res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_LABEL_LOC_Y, 9));
			m_label.Location = labelLoc;
			m_label.Size = new System.Drawing.Size(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_LABEL_WIDTH, 34), 
													res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_LABEL_HEIGHT, 13));
			m_label.TabStop = false;
			m_label.TabIndex = 1;
			m_label.Text = res.queryString(LocalizedResourcesConsts_Fields.NAME_LABEL_TEXT);
			m_label.AutoSize = true;
			
			Point comboBoxLoc = new Point(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_COMBOBOX_OFFSET_X, 40), 
											res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_COMBOBOX_OFFSET_Y, 7));
			m_comboBox.Location = comboBoxLoc;
			// The list width follows the page: a 400 pixel page with the fallback delta of 130
			// gives 270, leaving room for the buttons.
			m_comboBox.Size = new System.Drawing.Size(	theTabPage.Width - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_COMBOBOX_WIDTH_DELTA, 130), 
														res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_COMBOBOX_HEIGHT, 20));
			m_comboBox.TabIndex = 2;
			m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Because the list is sorted, index 0 is the alphabetically first name, not the first
			// one the model returned.
			m_comboBox.Sorted = true;
			m_comboBox.SelectedIndexChanged += m_selectedConstraintChangedHandler = new System.EventHandler(onSelectedConstraintChanged);
			m_comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			
			// All three buttons use the same offset from the right edge (400 - 80 = 320) and
			// differ only in y; the right anchor keeps them aligned on resize.
			m_addButton.Location = new System.Drawing.Point(theTabPage.Width - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_OFFSET_FROM_RIGHT, 80), 
															res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_ADDBUTTON_LOC_Y, 7));
			m_addButton.Size = new System.Drawing.Size(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_WIDTH, 75), 
														res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_HEIGHT, 23));
			m_addButton.TabIndex = 4;
			m_addButton.Text = res.queryString(LocalizedResourcesConsts_Fields.NEW_BUTTON_TEXT);
			m_addButton.Click += new System.EventHandler(this.onClickAdd);
			m_addButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			
			m_renameButton.Location = new System.Drawing.Point(	theTabPage.Width - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_OFFSET_FROM_RIGHT, 80), 
																res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_RENAMEBUTTON_LOC_Y, 33));
			m_renameButton.Size = new System.Drawing.Size(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_WIDTH, 75), 
															res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_HEIGHT, 23));
			m_renameButton.TabIndex = 6;
			// Rename and Delete start disabled; updateUI enables them once an index is selected
			// and its interactor allows the action.
			m_renameButton.Enabled = false;
			m_renameButton.Text = res.queryString(LocalizedResourcesConsts_Fields.RENAME_BUTTON_TEXT);
			m_renameButton.Click += new System.EventHandler(this.onClickRename);
			m_renameButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			
			m_removeButton.Location = new System.Drawing.Point(	theTabPage.Width - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_OFFSET_FROM_RIGHT, 80), 
																res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_REMOVEBUTTON_LOC_Y, 59));
			m_removeButton.Size = new System.Drawing.Size(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_WIDTH, 75), 
															res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXNAME_BUTTON_HEIGHT, 23));
			m_removeButton.TabIndex = 8;
			m_removeButton.Enabled = false;
			m_removeButton.Text = res.queryString(LocalizedResourcesConsts_Fields.DELETE_BUTTON_TEXT);
			m_removeButton.Click += new System.EventHandler(this.onClickDelete);
			m_removeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
			theTabPage.Controls.Add(m_addButton);
			theTabPage.Controls.Add(m_renameButton);
			theTabPage.Controls.Add(m_removeButton); 
		}
		
		/// <summary> The overridden method of GUIElement,
		/// enables combobox, labels, addButton, renameButton and removeButton in property sheet
		/// </summary>
		/// <param name="enable">  Boolean value
		/// </param>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_addButton.Enabled = enable;
			// Rename and Delete also need a current index whose interactor permits them.
			m_renameButton.Enabled = enable && m_indexInteractor != null && m_indexInteractor.queryEnableRename();
			m_removeButton.Enabled = enable && m_indexInteractor != null && m_indexInteractor.queryEnableDelete();			
			// The label and list stay enabled whatever the flag, so indexes can still be browsed.
			m_label.Enabled = true;
			m_comboBox.Enabled = true;
			m_comboBox.BackColor = System.Drawing.SystemColors.Window;
		}
		
		/// <summary> The overridden method of GUIElement,
		/// loads with given table interactor
		/// </summary>
		/// <param name="interactor">  the table interactor
		/// </param>
		public  override void  load(IInteraction interactor)
		{
			m_interactor = (ITableInteraction) interactor;
			// The list is emptied and refilled from the model on each load.
			m_comboBox.Items.Clear();
			
			if (m_interactor.querySupportsKeyConstraints())
			{
				// add everything from the model
				IIndexIterator it = m_interactor.Indexes;
				while (it.hasMore())
				{
					addIndexToUI(it.next());
				}
				
				if (m_comboBox.Items.Count != 0)
				{
					// To see if something was already selected, e.g. the user selected "New"
					if (m_indexInteractor != null)
						updateUI(m_indexInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
					else
					{
						// This selection change fires onSelectedConstraintChanged, which calls
						// updateUI and onDataChange before the explicit updateUI below.
						m_comboBox.SelectedIndex = 0;
						updateUI((IIndexInteraction) m_indexes[m_comboBox.Text], ComboBoxUpdateState.UPDATE_COMBOBOX);
					}
				}
				else
				{
					// No indexes: clear the current index, leaving only New enabled.
					updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
				}
			}
			else
			{
				// updateUI always enables New, so enableControls must come after it to turn New
				// off when key constraints are unsupported.
				updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
				enableControls(false, false);
			}
		}

		~IndexName()
		{
			m_indexInteractor = null;
		}
		
		/// <summary> Adds this index to the combobox.
		/// </summary>
		/// <param name="constraintInteractor">  the index interactor
		/// </param>
		private void  addIndexToUI(IIndexInteraction constraintInteractor)
		{
			// The interactor is recorded under its current name, and the same string goes into the
			// list for later lookups by text.
			SupportClass.PutElement(m_indexes, constraintInteractor.Name, constraintInteractor);
			m_comboBox.Items.Add(constraintInteractor.Name);
		}
		
		/// <summary>	Event handler, called when 'add' button is clicked.
		/// </summary>
		private void  onClickAdd(System.Object source, System.EventArgs event_Renamed)
		{
			IIndexInteraction newConstraint = m_interactor.addIndex();
			// A null result means the model added nothing, and the UI is left unchanged.
			if (newConstraint != null)
			{
				addIndexToUI(newConstraint);
				updateUI(newConstraint, ComboBoxUpdateState.UPDATE_COMBOBOX);
				onDataChange();
			}
		}
		
		/// <summary>	Event handler, called when 'remove' button is clicked.
		/// </summary>
		private void  onClickDelete(System.Object source, System.EventArgs event_Renamed)
		{
			// The current list text identifies the interactor to delete.
			IIndexInteraction constraint = (IIndexInteraction) m_indexes[m_comboBox.Text];
			removeIndexFromUI(constraint.getName());
			m_interactor.removeIndex(constraint);
			
			// Clearing the current index first makes load select the first remaining entry instead
			// of the deleted one.
			m_indexInteractor = null;
			load(m_interactor);
			onDataChange();
		}
		
		/// <summary>	Event handler, called when 'rename' button is clicked.
		/// </summary>
		private void  onClickRename(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_indexInteractor != null)
			{
				ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
				String oldValue = m_indexInteractor.getName();
				String promptValue =	InputBox.show(
											resources.queryString(LocalizedResourcesConsts_Fields.RENAME_PROMPT),
											resources.queryString(LocalizedResourcesConsts_Fields.RENAME_TITLE),
											m_indexInteractor.getName(),
											m_indexInteractor.queryMaxNameLength());
				
				// A null result or an unchanged name leaves everything as it was.
				if (promptValue != null && promptValue.CompareTo(oldValue) != 0)
				{
					// An empty name is refused with a message, and the prompt is shown again.
					if (promptValue.Length > 0)
					{
						try
						{
							// The model is renamed first; if it rejects the name, the exception
							// skips the re-keying below, so the list keeps the old name.
							m_indexInteractor.setName(promptValue);
							// Re-keys the entry: the old name is dropped and the interactor is
							// added under its new name, which re-sorts it in the list.
							removeIndexFromUI(oldValue);
							addIndexToUI(m_indexInteractor);
							updateUI(m_indexInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
							onDataChange();
							
							// update combobox value
							m_comboBox.SelectedIndex = m_comboBox.FindStringExact(promptValue);
						}
						catch (com.rational.rose.dm.util.InvalidOperationException ioe)
						{
							System.Windows.Forms.MessageBox.Show(m_comboBox.FindForm(), ioe.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
							// Prompts again by calling this handler recursively; this repeats
							// until a name is accepted or the prompt returns null or the old name.
							onClickRename(source, event_Renamed);
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(m_comboBox.FindForm(), resources.queryString(LocalizedResourcesConsts_Fields.INVALID_NAME), resources.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
						onClickRename(source, event_Renamed);
					}
				}
			}
		}
		
		/// <summary>	Event handler, called when combobox selection is changed.
		/// </summary>
		public virtual void  onSelectedConstraintChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Driven by the user's choice; the list already shows it, so the list selection is not
			// set again.
			updateUI((IIndexInteraction) m_indexes[m_comboBox.Text], ComboBoxUpdateState.DONT_UPDATE_COMBOBOX);
			onDataChange();
		}
		
		/// <summary> Removes the input index from the combobox
		/// </summary>
		/// <param name="constraintName">  the index name to be removed
		/// </param>
		private void  removeIndexFromUI(System.String constraintName)
		{	
			// Removes the name from both the table and the list so they stay in step.
			m_indexes.Remove(constraintName);
			m_comboBox.Items.Remove(constraintName);
		}
		
		/// <summary>
		/// Two distinct instances used as a flag; updateUI compares them by reference.
		/// </summary>
		private class ComboBoxUpdateState
		{
			public static readonly ComboBoxUpdateState DONT_UPDATE_COMBOBOX = new ComboBoxUpdateState();
			public static readonly ComboBoxUpdateState UPDATE_COMBOBOX = new ComboBoxUpdateState();
		}
		
		/// <summary> Updates the controls for the selected index
		/// </summary>
		/// <param name="index">  the new selected index
		/// </param>
		/// <param name="updateComboBox">  update combobox selection
		/// </param>
		private void  updateUI(IIndexInteraction index, ComboBoxUpdateState updateComboBox)
		{
			// change the selection
			m_comboBox.SelectedIndexChanged -= m_selectedConstraintChangedHandler;
			
			// The handler is detached just above, so selecting an item here does not re-enter
			// onSelectedConstraintChanged and run updateUI and onDataChange a second time.
			m_indexInteractor = index;
			
			// FindStringExact returns -1 for a missing name, which clears the list selection.
			if (updateComboBox == ComboBoxUpdateState.UPDATE_COMBOBOX)
			{
				// need change selection
				if (m_indexInteractor != null)
					m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_indexInteractor.Name);
			}

			if (m_indexInteractor != null)
			{
				m_removeButton.Enabled = m_indexInteractor.queryEnableDelete();
				m_label.Enabled = true;
				m_comboBox.Enabled = true;
				m_comboBox.BackColor = System.Drawing.SystemColors.Window;
				m_renameButton.Enabled = m_indexInteractor.queryEnableRename();
			}
			else
			{
				// With no current index, the list is disabled and painted with the Control
				// background.
				m_label.Enabled = false;
				m_comboBox.Enabled = false;
				m_comboBox.BackColor = System.Drawing.SystemColors.Control;
				m_removeButton.Enabled = false;
				m_renameButton.Enabled = false;
			}
			
			// New stays available in both cases; load turns it off afterwards when key constraints
			// are unsupported.
			m_addButton.Enabled = true;
			// Passes the index, possibly null, to the page so it can reload its dependent
			// elements.
			m_nameChangedHandler(this, new IndexChangeEvent(index));
			// Reattached only after all the selection changes above are done.
			m_comboBox.SelectedIndexChanged += m_selectedConstraintChangedHandler;
		}
		
		private struct ControlPropertyConsts_Fields
		{
			public const int LABEL_WIDTH = 34;
			public const int LABEL_HEIGHT = 13;
			public const int COMBOBOX_TAB_INDEX = 2;
		}
		private struct ElementConsts_Fields
		{
			public const int THIS_ELEMENT_HEIGHT = 22;
			public const int LABEL_OFFSET_Y = 4;
			public const int COMBOBOX_OFFSET_X = 35;
			public const int COMBOBOX_OFFSET_Y = 2;
			public const int COMBOBOX_WIDTH_DELTA = 130; //min width - 35, dynamic offset from left edge
			public const int BUTTON_OFFSET_FROM_RIGHT = 80;
		}
	}
}
