/*
 * Builds a row of Windows Forms controls on a check-constraints tab page: a label, a sorted
 * drop-down list of constraint names, and add, rename and delete buttons. These controls are kept
 * in step with the check constraints of a domain or a table. load fills a name-to-interactor
 * Hashtable and the combo box together from the interactor's iterator. It then hands the chosen
 * constraint to updateUI, which records it, sets which controls are enabled and reports it through
 * the handler given to the constructor. The button handlers change the model through the domain or
 * table interactor and keep the Hashtable and the combo box matching by name. updateUI detaches
 * the selection handler while it sets SelectedIndex so that its own changes do not re-enter
 * onSelectedIndexChanged.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
namespace com.rational.rose.dm.core.user.column
{
    using CheckConstraintsPage = com.rational.rose.dm.core.user.table.CheckConstraintsPage;
	using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
	using GUIResources = com.rational.rose.dm.core.user.GUIResources;
	using InputBox = com.rational.rose.dm.core.user.foundation.InputBox;
	using IDomainInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction;
	using IColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
	using ICheckConstraintInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction;
	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
	using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
	
	using TextBox = System.Windows.Forms.TextBox;
	using ComboBox = System.Windows.Forms.ComboBox;
	using Button = System.Windows.Forms.Button;
	using Label = System.Windows.Forms.Label;
	using CheckBox = System.Windows.Forms.CheckBox;
	using Form = System.Windows.Forms.Form;
	using MessageBox = System.Windows.Forms.MessageBox;
	using Panel = System.Windows.Forms.Panel;
	
	/// <summary> GUI element that lets the user select, add, rename and delete check constraints.
	/// </summary>
	public class CheckConstraintName:GUIElement, LocalizedResourcesConsts
	{
		/// <summary>
		/// The list is DropDownList and Sorted, so item positions follow name order rather than
		/// insertion order; code finds items by text with FindStringExact instead of keeping
		/// indices.
		/// </summary>
		private ComboBox m_comboBox;
		private Button m_addButton;
		private Button m_renameButton;
		private Button m_removeButton;
		private Label m_label;
		
		/// <summary>
		/// Set by load for a table, or for the table owning a column; add and delete use it
		/// whenever m_domainInteractor is null.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction m_tableInteractor;
		/// <summary>
		/// Set only in the domain branch of load and never cleared in this class, so after a domain
		/// load, add and delete go to the domain.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction m_domainInteractor;
		/// <summary>
		/// The constraint currently shown as selected, or null for none; load reselects it by name
		/// when it is non-null.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction m_checkConstraintInteractor;
		/// <summary>
		/// Maps each constraint name to its interactor; the key is the name at the time it was
		/// added, so a rename must remove the old key and add the new one.
		/// </summary>
		public System.Collections.Hashtable m_checkConstraints;
		private CheckConstraintsPage m_propertyPage;
		/// <summary>
		/// Captured only on the first load, and only for a column that is not also a domain;
		/// onCheckChangedEntireTable loads it again when leaving the whole-table view.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction m_columnInteractor;
		
		/// <summary>
		/// True until the first load, so m_columnInteractor keeps the interactor first shown rather
		/// than any later one.
		/// </summary>
		private bool m_firstLoad;
		
		/// <summary>
		/// Kept in a field so the same delegate instance can be removed and re-added around
		/// programmatic selection changes.
		/// </summary>
		private System.EventHandler m_selectedConstraintChangedHandler;
		/// <summary>
		/// Called by every updateUI with a CheckConstraintChangeEvent; updateUI calls it without a
		/// null check, so it must be non-null.
		/// </summary>
		private System.EventHandler m_nameChangedHandler;
		
		/// <summary>
		/// Default control sizes, passed to queryInteger beside their resource keys.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int LABEL_WIDTH = 34;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int COMBOBOX_TAB_INDEX = 4;
		}
		/// <summary>
		/// Default offsets, passed to queryInteger beside their resource keys; with all defaults
		/// the label sits at (5, 29) and the combo box at (40, 27).
		/// </summary>
		private struct ElementConsts_Fields
		{
			public static readonly int THIS_ELEMENT_HEIGHT = 22;
			public static readonly int LABEL_OFFSET_Y = 4;
			public static readonly int COMBOBOX_OFFSET_X = 35;
			public static readonly int COMBOBOX_OFFSET_Y = 2;
			public static readonly int COMBOBOX_WIDTH_DELTA = 130;
			public static readonly int BUTTON_OFFSET_FROM_RIGHT = 80;
		}
		/// <summary>
		/// Two distinct instances compared by reference, serving as a two-valued flag for updateUI.
		/// </summary>
		private class ComboBoxUpdateState
		{
			public static readonly ComboBoxUpdateState DONT_UPDATE_COMBOBOX = new ComboBoxUpdateState();
			public static readonly ComboBoxUpdateState UPDATE_COMBOBOX = new ComboBoxUpdateState();
		}
		
		/// <summary>
		/// Lays out and wires the controls and adds them to theTabPage's Controls, not to this
		/// element; several sizes are computed from theTabPage.Width at construction time.
		/// </summary>
		public CheckConstraintName(CheckConstraintsPage theTabPage, System.EventHandler nameChangedHandler):base()
		{
			
			m_propertyPage = theTabPage;
			m_nameChangedHandler = nameChangedHandler;
			
			m_firstLoad = true;
			
			m_label = new Label();
			m_comboBox = new ComboBox();
			m_addButton = new Button();
			m_renameButton = new Button();
			m_removeButton = new Button();
			
			m_checkConstraints = new System.Collections.Hashtable();
			
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// x is the begin value; y adds begin and offset, so the defaults 25 and 4 give y = 29.
			System.Drawing.Point labelLocation     = 
				new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_LABEL_BEGIN_X,5),
				                         resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_LABEL_BEGIN_Y,25) +
				                         resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_LABEL_OFFSET_Y,ElementConsts_Fields.LABEL_OFFSET_Y));
			m_label.Location        = labelLocation;

			m_label.Size            = 
				new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_LABEL_WIDTH,ControlPropertyConsts_Fields.LABEL_WIDTH),
				                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_LABEL_HEIGHT,ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop         = false;
			m_label.TabIndex        = 3;
			m_label.Text            = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NAME_LABEL_TEXT);
			m_label.AutoSize        = true;
			
			// Both axes add a begin value and an offset; the defaults give x = 5 + 35 = 40 and y =
			// 25 + 2 = 27.
			System.Drawing.Point comboBoxLocation  = 
				new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_COMBOBOX_BEGIN_X, 5)
				                          + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_COMBOBOX_OFFSET_X, ElementConsts_Fields.COMBOBOX_OFFSET_X),
				                         resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_COMBOBOX_BEGIN_Y, 25) +
				                         resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_COMBOBOX_OFFSET_Y, ElementConsts_Fields.COMBOBOX_OFFSET_Y));
			m_comboBox.Location    = comboBoxLocation;

			// The width leaves room for the buttons on the right; a 400-pixel-wide page with the
			// default delta of 130 gives a 270-pixel combo box.
			m_comboBox.Size        = 
				new System.Drawing.Size(theTabPage.Width   - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_COMBOBOX_WIDTH_DELTA, ElementConsts_Fields.COMBOBOX_WIDTH_DELTA),
				                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_COMBOBOX_HEIGHT, 20));
			m_comboBox.TabIndex    = ControlPropertyConsts_Fields.COMBOBOX_TAB_INDEX;
			m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_comboBox.Sorted        = true;

			// The assignment inside += stores the delegate so that load and updateUI can unhook
			// exactly this instance.
			m_comboBox.SelectedIndexChanged += (m_selectedConstraintChangedHandler = new System.EventHandler(onSelectedIndexChanged));
			m_comboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

			// Every button is placed this many pixels left of the page's right edge; a 400-wide
			// page gives x = 320, and the default y values 25, 51 and 77 stack them 26 apart.
			m_addButton.Location = new System.Drawing.Point(theTabPage.Width
				 - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_OFFSET_FROM_RIGHT, ElementConsts_Fields.BUTTON_OFFSET_FROM_RIGHT),
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_LOC_Y1, 25));
			m_addButton.Size     = 
				new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_WIDTH, 75),
				                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_HEIGHT, 23));
			m_addButton.TabIndex = 6;
			m_addButton.Text     = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NEW_BUTTON_TEXT);

			m_addButton.Click += new System.EventHandler(this.onClickAdd);
			m_addButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;

			m_renameButton.Location = new System.Drawing.Point(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_OFFSET_FROM_RIGHT, ElementConsts_Fields.BUTTON_OFFSET_FROM_RIGHT),
                                                               resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_LOC_Y2, 51));
			m_renameButton.Size     = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_WIDTH, 75),
                                                              resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_HEIGHT, 23));
			m_renameButton.TabIndex = 8;
			// Rename and delete stay disabled until updateUI or enableControls sees a selected
			// constraint that allows them.
			m_renameButton.Enabled  = false;
			m_renameButton.Text     = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RENAME_BUTTON_TEXT);
			
			m_renameButton.Click += new System.EventHandler(this.onClickRename);
			m_renameButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;

			m_removeButton.Location = new System.Drawing.Point(theTabPage.Width
				                                                 - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_OFFSET_FROM_RIGHT, ElementConsts_Fields.BUTTON_OFFSET_FROM_RIGHT),
                                                               resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_LOC_Y3, 77));
			m_removeButton.Size     = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_WIDTH, 75),
                                                              resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_NAME_BUTTON_HEIGHT, 23));
			m_removeButton.TabIndex = 10;
			m_removeButton.Enabled  = false;
			m_removeButton.Text     = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DELETE_BUTTON_TEXT);
			
			m_removeButton.Click += new System.EventHandler(this.onClickDelete);
			m_removeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;

			// The Top and Right anchors set above only take effect once the controls are on the
			// page.
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
			theTabPage.Controls.Add(m_addButton);
			theTabPage.Controls.Add(m_renameButton);
			theTabPage.Controls.Add(m_removeButton);
		}
		
		~CheckConstraintName()
		{			
			m_checkConstraintInteractor = null;
		}
		
		/// <summary>
		/// Adds to the Hashtable and the combo box under the same name, so a lookup by
		/// m_comboBox.Text finds the interactor for the selected item.
		/// </summary>
		private void  addCheckConstraintToUI(com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction constraintInteractor)
		{
			SupportClass.PutElement(m_checkConstraints, constraintInteractor.getName(), constraintInteractor);
			m_comboBox.Items.Add((System.Object) constraintInteractor.getName());
		}
		
		/// <summary>
		/// The label and combo box stay enabled whatever enable says; rename and delete also need a
		/// selected constraint whose interactor permits them.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_addButton.Enabled = enable;
			m_renameButton.Enabled = enable && m_checkConstraintInteractor != null && m_checkConstraintInteractor.queryEnableRename();
			m_removeButton.Enabled = enable && m_checkConstraintInteractor != null && m_checkConstraintInteractor.queryEnableDelete();
			m_label.Enabled = true;
			m_comboBox.Enabled = true;
			m_comboBox.BackColor = System.Drawing.SystemColors.Window;
		}
		
		/// <summary> Loads the check constraints of the given table, column or domain into the GUI</summary>
		public override void  load(IInteraction interactor)
		{
			// The column is captured only once, so later loads of the table in the whole-table
			// view do not overwrite it.
			if (m_firstLoad == true)
			{
				// A domain that also implements the column interface is left out here and handled
				// by the domain branch below.
				if (interactor is com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction && !(interactor is com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction))
					m_columnInteractor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction) interactor;
				m_firstLoad = false;
			}
			
			if (interactor is com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction)
			{
				m_domainInteractor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction) interactor;
				
				com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator i = m_domainInteractor.CheckConstraints;
				
				// Both collections are emptied before refilling, so they hold only the constraints
				// of the interactor now being loaded.
				m_checkConstraints.Clear();
				m_comboBox.Items.Clear();
				
				// If the domain cannot be constrained, no names are added and every control ends
				// up disabled.
				if (m_domainInteractor.queryIsConstrainable())
				{
					while (i.hasMore())
						addCheckConstraintToUI(i.next());
					
					if (m_comboBox.Items.Count != 0)
					{
						
						// A previous selection is looked up again by name; if that name is not in
						// the new list, FindStringExact returns -1 and nothing is selected.
						if (m_checkConstraintInteractor != null)
							updateUI(m_checkConstraintInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
						else
						{
							// The handler is detached so that choosing the first item here does
							// not run onSelectedIndexChanged and onDataChange; because the list is
							// sorted, index 0 is the alphabetically first name.
							m_comboBox.SelectedIndexChanged -= m_selectedConstraintChangedHandler;
							m_comboBox.SelectedIndex = 0;
							m_comboBox.SelectedIndexChanged += m_selectedConstraintChangedHandler;
							// After SelectedIndex is set, Text holds that item's name, which is
							// the Hashtable key.
							updateUI((com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction) m_checkConstraints[m_comboBox.Text], ComboBoxUpdateState.UPDATE_COMBOBOX);
						}
					}
					else
						updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
				}
				else
				{
					
					updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
					// Runs after updateUI because updateUI always enables Add; this call disables
					// Add, rename and delete again.
					enableControls(false, false);
				}
			}
			else
			{
				// A column is replaced by its owning table; any other interactor is cast to a
				// table interactor, so it must implement ITableInteraction.
				if (interactor is com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction)
					m_tableInteractor = ((com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction) interactor).Table;
				else
					m_tableInteractor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction) interactor;
				
				com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator i = m_tableInteractor.CheckConstraints;
				
				m_checkConstraints.Clear();
				m_comboBox.Items.Clear();
				
				// Same steps as the domain branch, gated on table support for check constraints
				// instead.
				if (m_tableInteractor.querySupportsCheckConstraints())
				{
					while (i.hasMore())
						addCheckConstraintToUI(i.next());
					
					if (m_comboBox.Items.Count != 0)
					{
						if (m_checkConstraintInteractor != null)
							updateUI(m_checkConstraintInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
						else
						{
							m_comboBox.SelectedIndexChanged -= m_selectedConstraintChangedHandler;
							m_comboBox.SelectedIndex = 0;
							m_comboBox.SelectedIndexChanged += m_selectedConstraintChangedHandler;
							updateUI((com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction) m_checkConstraints[m_comboBox.Text], ComboBoxUpdateState.UPDATE_COMBOBOX);
						}
					}
					else
						updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
				}
				else
				{
					updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
					// As in the domain branch, this has to follow updateUI to undo its enabling of
					// Add.
					enableControls(false, false);
				}
			}
		}
		
		/// <summary>
		/// Clears the selection so that load selects the first name of the newly shown list;
		/// checked shows the table's constraints and unchecked shows the captured column's.
		/// </summary>
		private void  onCheckChangedEntireTable(System.Object source, System.EventArgs event_Renamed)
		{
			m_checkConstraintInteractor = null;
			
			if (((System.Windows.Forms.CheckBox) source).Checked)
				load(m_tableInteractor);
			else
				load(m_columnInteractor);
		}
		
		/// <summary>
		/// Creates the constraint in the domain if one was loaded, otherwise in the table; a null
		/// result leaves the UI and data unchanged.
		/// </summary>
		private void  onClickAdd(System.Object source, System.EventArgs event_Renamed)
		{
			com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction constraintInteractor;
			
			if (m_domainInteractor != null)
				constraintInteractor = m_domainInteractor.addCheckConstraint();
			else
				constraintInteractor = m_tableInteractor.addCheckConstraint();
			
			if (constraintInteractor != null)
			{
				addCheckConstraintToUI(constraintInteractor);
				// Selects the new constraint by name, wherever sorting placed it.
				updateUI(constraintInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
				onDataChange();
			}
		}
		
		private void  onClickDelete(System.Object source, System.EventArgs event_Renamed)
		{
			// The selected constraint is found through the combo box text.
			com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction constraintInteractor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction) m_checkConstraints[m_comboBox.Text];
			
			// The name is taken out of the UI first, and the load below then rebuilds both
			// collections from the model.
			removeCheckConstraintFromUI(constraintInteractor.getName());
			
			if (m_domainInteractor != null)
			{
				m_domainInteractor.removeCheckConstraint(constraintInteractor);
				// Clearing the selection before load makes load select the first remaining
				// constraint, or none if the list is empty.
				m_checkConstraintInteractor = null;
				load(m_domainInteractor);
			}
			else
			{
				m_tableInteractor.removeCheckConstraint(constraintInteractor);
				m_checkConstraintInteractor = null;
				load(m_tableInteractor);
			}
			m_checkConstraintInteractor = null;
			onDataChange();
		}
		
		/// <summary>
		/// Prompts with the current name and the interactor's maximum name length; a null answer or
		/// the unchanged name does nothing.
		/// </summary>
		private void  onClickRename(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_checkConstraintInteractor != null)
			{
				com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
				
				System.String oldName = m_checkConstraintInteractor.getName();
				
				System.String newName = InputBox.show(resourceLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_PROMPT), resourceLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_TITLE), m_checkConstraintInteractor.getName(), m_checkConstraintInteractor.queryMaxNameLength());
				
				
				if (newName != null && newName.CompareTo(oldName) != 0)
				{
					// An empty name and a name rejected by setName both show a message and call
					// this method again, so the prompt repeats until a valid name is given or the
					// prompt is left with no change.
					if (newName.Length > 0)
					{
						try
						{
							// The model is renamed first; if setName throws, the Hashtable and
							// combo box still hold the old name.
							m_checkConstraintInteractor.setName(newName);
							// The entry is re-keyed under the new name; sorting may move it, so it
							// is selected again by exact text.
							removeCheckConstraintFromUI(oldName);
							addCheckConstraintToUI(m_checkConstraintInteractor);
							updateUI(m_checkConstraintInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
							m_comboBox.SelectedIndex = m_comboBox.FindStringExact(newName);
							
							onDataChange();
						}
						catch (InvalidOperationException e)
						{
							// The exception's message is shown as the dialog text, with a
							// localized title.
							MessageBox.Show(m_comboBox.FindForm(), e.Message, resourceLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
							onClickRename(source, event_Renamed);
						}
					}
					else
					{
						MessageBox.Show(m_comboBox.FindForm(), resourceLoader.queryString(LocalizedResourcesConsts_Fields.INVALID_NAME), resourceLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
						
						onClickRename(source, event_Renamed);
					}
				}
			}
		}
		
		/// <summary>
		/// DONT_UPDATE_COMBOBOX is used because the user has already set the selection; updateUI
		/// only records it and refreshes the buttons.
		/// </summary>
		private void  onSelectedIndexChanged(System.Object source, System.EventArgs event_Renamed)
		{
			updateUI((com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction) m_checkConstraints[m_comboBox.Text], ComboBoxUpdateState.DONT_UPDATE_COMBOBOX);
			onDataChange();
		}
		
		/// <summary>
		/// Removes from both collections by name, which works only while the name still matches the
		/// key used when it was added.
		/// </summary>
		private void  removeCheckConstraintFromUI(System.String constraintName)
		{
			m_checkConstraints.Remove(constraintName);
			m_comboBox.Items.Remove(constraintName);
		}
		
		/// <summary>
		/// Records the constraint as selected, optionally moves the combo box to it, sets enabled
		/// states and raises m_nameChangedHandler with the handler detached throughout.
		/// </summary>
		private void  updateUI(com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction interactor, ComboBoxUpdateState updateComboBox)
		{
			m_comboBox.SelectedIndexChanged -= m_selectedConstraintChangedHandler;
			
			m_checkConstraintInteractor = interactor;
			
			if (updateComboBox == ComboBoxUpdateState.UPDATE_COMBOBOX)
			{
				if (m_checkConstraintInteractor != null)
					m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_checkConstraintInteractor.getName());
				else
				{
					try
					{
						// -1 clears the selection; the exception is swallowed so that a failed
						// clear does not abort the update.
						m_comboBox.SelectedIndex = -1;
					}
					catch (System.ArgumentOutOfRangeException)
					{
					} // ignore index out of range exception
				}
			}
			
			
			// An empty list disables the name controls and greys the combo box; a non-empty list
			// needs m_checkConstraintInteractor to be non-null, because it is dereferenced below.
			if (m_comboBox.Items.Count == 0)
			{
				m_label.Enabled = false;
				m_comboBox.Enabled = false;
				m_comboBox.BackColor = System.Drawing.SystemColors.Control;
				m_removeButton.Enabled = false;
				m_renameButton.Enabled = false;
			}
			else
			{
				m_label.Enabled = true;
				m_comboBox.Enabled = true;
				m_comboBox.BackColor = System.Drawing.SystemColors.Window;
				m_removeButton.Enabled = m_checkConstraintInteractor.queryEnableDelete();
				m_renameButton.Enabled = m_checkConstraintInteractor.queryEnableRename();
			}
			
			// Add is enabled on every call; callers that must keep it disabled call enableControls
			// afterwards.
			m_addButton.Enabled = true;
			
			// The event carries the interactor passed in, which may be null when nothing is
			// selected.
			m_nameChangedHandler(this, new com.rational.rose.dm.core.user.column.CheckConstraintChangeEvent(interactor));
			
			m_comboBox.SelectedIndexChanged += m_selectedConstraintChangedHandler;
		}
		
		/// <summary>
		/// Lets outside code choose the selected constraint; it follows the same path as load,
		/// moving the combo box to the constraint's name.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction SelectedConstraint
		{
			set
			{
				updateUI(value, ComboBoxUpdateState.UPDATE_COMBOBOX);
			}
			
		}
	}
}
