using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
namespace com.rational.rose.dm.core.user.table
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using ITableInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction;
	using IKeyConstraintInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction;
	using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
	using InputBox = com.rational.rose.dm.core.user.foundation.InputBox;
	using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
	using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

	/// <summary>A name element, allowing you to select, add, rename, and delete key
	/// constraints.
	/// </summary>
	/// <seealso cref="LocalizedResourcesConsts">
	/// </seealso>
	public class KeyConstraintName : GUIElement, LocalizedResourcesConsts
	{
		#region ComboBoxUpdateState inner class

		/// <summary>  A enum-type class is used here to indicate whether update the combo box's selection.
		/// </summary>
		private sealed class ComboBoxUpdateState
		{
			/// <summary>
			/// Compared by reference in updateUI, so only these two instances are meaningful; the
			/// private constructor stops any others from being made.
			/// </summary>
			public static readonly ComboBoxUpdateState DONT_UPDATE_COMBOBOX = new ComboBoxUpdateState();
			public static readonly ComboBoxUpdateState UPDATE_COMBOBOX = new ComboBoxUpdateState();
			private ComboBoxUpdateState()
			{
			}
		}

		#endregion
		/// <summary>Sets the selected key constraint.
		/// Need to call load() before calling this.
		/// 
		/// </summary>
		virtual public IKeyConstraintInteraction SelectedConstraint
		{
			set
			{
				updateUI(value, ComboBoxUpdateState.UPDATE_COMBOBOX);
			}
		}
		private ComboBox m_comboBox;
		private Button m_addButton;
		private Button m_renameButton;
		private Button m_removeButton;
		private Label m_label;

		private ITableInteraction m_interactor;
		private IKeyConstraintInteraction m_keyConstraintInteractor;
		private System.Collections.Hashtable m_keyConstraints;
		private KeyConstraintsPage m_propertyPage;
		private EventHandler m_selectedConstraintChangedHandler;
		private EventHandler m_nameChangedHandler;

		/// <summary> Constructs key constraint name element.
		/// </summary>
		/// <param name="theTabPage">the tab page on which this element will appear
		/// </param>
		/// <param name="nameChangedHandler">the handler notified when the selected constraint changes
		/// </param>
		public KeyConstraintName(KeyConstraintsPage theTabPage, EventHandler nameChangedHandler)
		{
			m_propertyPage = theTabPage;
			m_nameChangedHandler = nameChangedHandler;

			m_label = new Label();
			m_comboBox = new ComboBox();
			m_addButton = new Button();
			m_renameButton = new Button();
			m_removeButton = new Button();
			m_keyConstraints = new System.Collections.Hashtable();

			// set up the control properties
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// Inherited from GUIElement, a label for the combo box
			//
			Point labelLocation = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_LABEL_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_LABEL_LOC_Y, 5) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_LABEL_OFFSET_Y, ElementConsts_Fields.LABEL_OFFSET_Y));
			m_label.Location = labelLocation;
			m_label.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_LABEL_WIDTH, ControlPropertyConsts_Fields.LABEL_WIDTH), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_LABEL_HEIGHT, ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = 1;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NAME_LABEL_TEXT);
			m_label.AutoSize = true;

			// The combo box
			//
			Point comboBoxLocation = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_CMBBOX_LOC_X, 5) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_CMBBOX_OFFSET_X, ElementConsts_Fields.COMBOBOX_OFFSET_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_CMBBOX_LOC_Y, 5) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_CMBBOX_OFFSET_Y, ElementConsts_Fields.COMBOBOX_OFFSET_Y));
			m_comboBox.Location = comboBoxLocation;
			// Width follows the page width minus the delta, e.g. a 500 wide page with the default
			// delta of 130 gives a 370 wide combo box, leaving room for the buttons on the right.
			m_comboBox.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_CMBBOX_WIDTH_DELTA, ElementConsts_Fields.COMBOBOX_WIDTH_DELTA), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_CMBBOX_HEIGHT, 20));
			m_comboBox.TabIndex = ControlPropertyConsts_Fields.COMBOBOX_TAB_INDEX;
			// DropDownList keeps Text equal to a listed name, which is the key used to look up
			// m_keyConstraints.
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// With Sorted set, item positions follow the names rather than insertion order, so
			// selection is always looked up by name with FindStringExact, never by index.
			m_comboBox.Sorted = true;
			// The handler is kept in a field so updateUI can detach and reattach this exact
			// delegate around programmatic selection changes.
			m_comboBox.SelectedIndexChanged += m_selectedConstraintChangedHandler = new EventHandler(this.onSelectedConstraintChanged);
			m_comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			// The Add button
			//
			Point addButtonLocation = new Point(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_ADDBTN_OFFSET_FROM_RIGHT, ElementConsts_Fields.BUTTON_OFFSET_FROM_RIGHT), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_ADDBTN_LOC_Y, 7));
			m_addButton.Location = addButtonLocation;
			m_addButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_ADDBTN_SIZE_X, 75), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_ADDBTN_SIZE_Y, 23));
			m_addButton.TabIndex = 4;
			m_addButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NEW_BUTTON_TEXT);
			m_addButton.Click += new EventHandler(this.onClickAdd);
			m_addButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			// The Rename button
			//
			Point renameButtonLocation = new Point(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_RENBTN_OFFSET_FROM_RIGHT, ElementConsts_Fields.BUTTON_OFFSET_FROM_RIGHT), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_RENBTN_LOC_Y, 33));
			m_renameButton.Location = renameButtonLocation;
			m_renameButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_RENBTN_SIZE_X, 75), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_RENBTN_SIZE_Y, 23));
			m_renameButton.TabIndex = 6;
			m_renameButton.Enabled = false;
			m_renameButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RENAME_BUTTON_TEXT);
			m_renameButton.Click += new EventHandler(this.onClickRename);
			m_renameButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			// The Delete button
			//
			Point removeButtonLocation = new Point(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_REMBTN_OFFSET_FROM_RIGHT, ElementConsts_Fields.BUTTON_OFFSET_FROM_RIGHT), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_REMBTN_LOC_Y, 59));
			m_removeButton.Location = removeButtonLocation;
			m_removeButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_REMBTN_SIZE_X, 75), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSNAME_REMBTN_SIZE_Y, 23));
			m_removeButton.TabIndex = 8;
			m_removeButton.Enabled = false;
			m_removeButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DELETE_BUTTON_TEXT);
			m_removeButton.Click += new EventHandler(this.onClickDelete);
			m_removeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			// Add the controls to the tab page
			//
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
			theTabPage.Controls.Add(m_addButton);
			theTabPage.Controls.Add(m_renameButton);
			theTabPage.Controls.Add(m_removeButton);
		}

		/// <summary> Enables accessibility of the control.
		/// 
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_addButton.Enabled = enable;
			m_renameButton.Enabled = enable && m_keyConstraintInteractor != null && m_keyConstraintInteractor.queryEnableRename();
			m_removeButton.Enabled = enable && m_keyConstraintInteractor != null && m_keyConstraintInteractor.Type != 2 && m_keyConstraintInteractor.queryEnableDelete();
			// The label and combo box stay enabled even when editing is disabled, so constraints
			// can still be browsed.
			m_label.Enabled = true;
			m_comboBox.Enabled = true;
			m_comboBox.BackColor = System.Drawing.SystemColors.Window;
		}

		/// <summary> Sets the interactor for the key constraint name element.
		/// 
		/// </summary>
		/// <param name="interactor">the interactor
		/// </param>
		public override void  load(IInteraction interactor)
		{
			// Throws InvalidCastException if the interactor is not a table interactor.
			m_interactor = (ITableInteraction) interactor;

			// Remove all items from the combobox

			m_comboBox.Items.Clear();
			m_keyConstraints.Clear();
			if (m_interactor.querySupportsKeyConstraints())
			{
				// Set up the combo box

				var keyConstraints = m_interactor.KeyConstraints;
				while (keyConstraints.hasMore())
				{
					addKeyConstraintToUI(keyConstraints.next());
				}

				// Set up the selected text.  If we currently are displaying a constraint in order to
				// keep the display consistent, we want to continue to display that constraint

				if (m_comboBox.Items.Count != 0)
				{
					// Keeps the previously shown constraint after a reload; if its name is no
					// longer listed, the first listed constraint is shown instead.
					IKeyConstraintInteraction shownConstraint = m_keyConstraintInteractor == null ? null : (IKeyConstraintInteraction) m_keyConstraints[m_keyConstraintInteractor.getName()];
					if (shownConstraint != null)
					{
						updateUI(shownConstraint, ComboBoxUpdateState.UPDATE_COMBOBOX);
					}
					else
					{
						// This raises SelectedIndexChanged, which runs onSelectedConstraintChanged
						// and a data change notification before the updateUI below.
						m_comboBox.SelectedIndex = 0;
						updateUI((IKeyConstraintInteraction) m_keyConstraints[m_comboBox.Text], ComboBoxUpdateState.UPDATE_COMBOBOX);
					}
				}
				else
				{
					updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
				}
			}
			else
			{
				updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
				// Runs after updateUI because updateUI always enables the Add button.
				enableControls(false, false);
			}
		}

		~KeyConstraintName()
		{
			m_keyConstraintInteractor = null;
		}

		/// <summary> Adds a KeyConstraint to the name element's combo box.
		/// 
		/// </summary>
		/// <param name="constraintInteractor">the interactor to add</param>
		private void addKeyConstraintToUI(IKeyConstraintInteraction constraintInteractor)
		{
			// Constraints of type 4 are never listed or stored, so they cannot be selected,
			// renamed or deleted here.
			if (constraintInteractor.Type != 4)
			{
				// Keyed by name, so two constraints with the same name share one map entry while
				// both names appear in the combo box.
				SupportClass.PutElement(m_keyConstraints, constraintInteractor.getName(), constraintInteractor);
				m_comboBox.Items.Add(constraintInteractor.getName());
			}
		}

		/// <summary> Called when the add button is clicked.  Tells the key constraint interactor to
		/// add a constraint and then adds the constraint to the UI.
		/// </summary>
		/// <param name="source">
		/// </param>
		/// <param name="event_Renamed">
		/// </param>
		private void onClickAdd(Object source, System.EventArgs event_Renamed)
		{
			IKeyConstraintInteraction constraintInteractor = m_interactor.addKeyConstraint();
			if (constraintInteractor != null)
			{
				// The new constraint must be in the map and list before updateUI can select it by
				// name.
				addKeyConstraintToUI(constraintInteractor);
				updateUI(constraintInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
				// Data Change Event
				onDataChange();
			}
		}

		/// <summary> Called when the delete button is clicked.  Removes the key constraint from both
		/// the interactor and the UI.
		/// </summary>
		/// <param name="source">
		/// </param>
		/// <param name="event_Renamed">
		/// </param>
		private void onClickDelete(Object source, System.EventArgs event_Renamed)
		{
			// Relies on a listed constraint being selected; with an empty selection the lookup
			// gives null and getName throws.
			IKeyConstraintInteraction constraintInteractor = (IKeyConstraintInteraction) m_keyConstraints[m_comboBox.Text];
			removeKeyConstraintFromUI(constraintInteractor.getName());
			m_interactor.removeKeyConstraint(constraintInteractor);

			// Cleared before reloading so load falls back to the first listed constraint instead
			// of the deleted one.
			m_keyConstraintInteractor = null;

			load(m_interactor);
			// Data Change Event
			onDataChange();
		}

		/// <summary> Called when the rename button is clicked.  Pops up a dialog box asking for a new
		/// name.
		/// </summary>
		/// <param name="source">the source of this event
		/// </param>
		/// <param name="event_Renamed">the event to be handled
		/// </param>
		private void onClickRename(Object source, System.EventArgs event_Renamed)
		{
			// Nothing selected, so there is nothing to rename.
			if (m_keyConstraintInteractor == null)
			{
				return ;
			}

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			String currentName = m_keyConstraintInteractor.getName();
			String newName = InputBox.show(resourceLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_PROMPT), resourceLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_TITLE), m_keyConstraintInteractor.getName(), m_keyConstraintInteractor.queryMaxNameLength());
			if (newName == null)
			{
				// The input box was cancelled, this is a no-op
				return ;
			}
			else if (newName.CompareTo(currentName) == 0)
			{
				// No change: Do nothing
				return ;
			}
			else if (newName.Length > 0)
			{
				try
				{
					// Done first so a rejected name throws before the UI is touched; the UI entry
					// is then re-keyed under the new name.
					m_keyConstraintInteractor.setName(newName);
					removeKeyConstraintFromUI(currentName);
					addKeyConstraintToUI(m_keyConstraintInteractor);
					updateUI(m_keyConstraintInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);

					// Data Change Event
					onDataChange();

					// updateUI has already selected the renamed item, so this assignment normally
					// leaves the index unchanged.
					m_comboBox.SelectedIndex = m_comboBox.FindStringExact(newName);
				}
				catch (InvalidOperationException e)
				{
					System.Windows.Forms.MessageBox.Show(m_comboBox.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
					//Repeat
					onClickRename(source, event_Renamed);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(m_comboBox.FindForm(), resourceLoader.queryString(LocalizedResourcesConsts_Fields.INVALID_NAME), resourceLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
				//Repeat
				onClickRename(source, event_Renamed);
			}
		}

		/// <summary> Called when the selected key constraint changes.  Updates the UI accordingly
		/// and notifies the dependent elements of the current key constraint.
		/// 
		/// </summary>
		/// <param name="source">the source of this event
		/// </param>
		/// <param name="event_Renamed">the event to be handled
		/// </param>
		public virtual void  onSelectedConstraintChanged(Object source, System.EventArgs event_Renamed)
		{
			// DONT_UPDATE_COMBOBOX because the user already changed the selection; setting it
			// again would be redundant.
			updateUI((IKeyConstraintInteraction) m_keyConstraints[m_comboBox.Text], ComboBoxUpdateState.DONT_UPDATE_COMBOBOX);

			// Data Change Event
			onDataChange();
		}

		/// <summary> Removes a key constraint from the UI.
		/// 
		/// </summary>
		/// <param name="constraintName">The constraint name.</param>
		private void removeKeyConstraintFromUI(String constraintName)
		{
			// Removes by name; if another constraint shares this name, its map entry goes too.
			m_keyConstraints.Remove(constraintName);
			m_comboBox.Items.Remove(constraintName);
		}

		/// <summary> Updates the enabled state of the controls.
		/// 
		/// </summary>
		/// <param name="keyConstraint">the constraint to use</param>
		/// <param name="updateComboBox">if UPDATE_COMBOBOX we want to update the combo box as well</param>
		private void updateUI(IKeyConstraintInteraction keyConstraint, ComboBoxUpdateState updateComboBox)
		{
			// Save the constraint that we are using in case we reload, but don't notify anyone

			m_comboBox.SelectedIndexChanged -= m_selectedConstraintChangedHandler;
			m_keyConstraintInteractor = keyConstraint;

			// Set the selected item
			if (ComboBoxUpdateState.UPDATE_COMBOBOX == updateComboBox)
				if (m_keyConstraintInteractor != null)
					m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_keyConstraintInteractor.getName());
				else
					m_comboBox.SelectedIndex = -1;

			// Set the enabled state of the components

			if (m_keyConstraintInteractor != null)
			{
				// Constraints of type 2 can never be deleted here, whatever queryEnableDelete
				// reports.
				if (m_keyConstraintInteractor.Type == 2)
					m_removeButton.Enabled = false;
				else
					m_removeButton.Enabled = m_keyConstraintInteractor.queryEnableDelete();

				// inherited
				m_label.Enabled = true;
				m_comboBox.Enabled = true;
				m_comboBox.BackColor = System.Drawing.SystemColors.Window;

				m_renameButton.Enabled = m_keyConstraintInteractor.queryEnableRename();
			}
			else
			{
				// inherited
				m_label.Enabled = false;
				m_comboBox.Enabled = false;
				m_comboBox.BackColor = System.Drawing.SystemColors.Control;

				m_removeButton.Enabled = false;
				m_renameButton.Enabled = false;
			}
			// Add stays available even when no constraint exists, so the first one can be created.
			m_addButton.Enabled = true;
			// Passes the constraint to the page, which reloads every dependent element; null is
			// passed on too when nothing is selected.
			m_nameChangedHandler(this, new KeyConstraintChangeEvent(keyConstraint));

			// Wait till the update is finished to start listening again.

			m_comboBox.SelectedIndexChanged += m_selectedConstraintChangedHandler;
		}

		#region inner interface ControlPropertyConsts

		/// <summary>  Constants defining the properties of the GUIElement's control.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			/// <summary> The elements label width</summary>
			public const int LABEL_WIDTH = 34;

			/// <summary> The elements label height</summary>
			public const int LABEL_HEIGHT = 13;

			/// <summary> The elements tab index</summary>
			public const int COMBOBOX_TAB_INDEX = 2;
		}

		#endregion

		#region inner interface ElementConsts

		/// <summary>  Constants defining the look and position of this element
		/// </summary>
		private struct ElementConsts_Fields
		{
			/// <summary>The height of this element</summary>
			public const int THIS_ELEMENT_HEIGHT = 13 + 9;

			/// <summary>The offset from the label to adjust the y value</summary>
			public const int LABEL_OFFSET_Y = 4;

			/// <summary>The x offset from the combo box</summary>
			public const int COMBOBOX_OFFSET_X = 35;

			/// <summary>The y offset from the combo box</summary>
			public const int COMBOBOX_OFFSET_Y = 2;

			/// <summary>The width delta if the parent frame size changes</summary>
			public const int COMBOBOX_WIDTH_DELTA = 130;

			/// <summary>The offset from the right of the buttons</summary>
			public const int BUTTON_OFFSET_FROM_RIGHT = 80;
		}

		#endregion
	}
}
