/*
 * Builds the trigger-name row of the triggers page: a label, a sorted drop-down list of trigger
 * names, and New, Rename and Delete buttons. load fills the list and a name-to-trigger hashtable
 * from the entity's triggers. Every change of the current trigger then goes through updateUI,
 * which sets the button states and passes the trigger to the owner's name-changed handler in a
 * TriggerChangeEvent. Add, rename and delete change the model through the interactors, then bring
 * the list and hashtable back into line, which must stay matched because lookups use the combo-box
 * text as key.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using InputBox = com.rational.rose.dm.core.user.foundation.InputBox;
using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
using IEntityInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ITriggerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction;
using ITriggerIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITriggerIterator;
using System;
using System.Collections;
using MessageBox = System.Windows.Forms.MessageBox;

namespace com.rational.rose.dm.core.user.table
{
	public class TriggerName : GUIElement
	{
		/// <summary>
		/// These are two reference-compared markers for updateUI. UPDATE_COMBOBOX also moves the
		/// combo-box selection to the trigger, while DONT_UPDATE_COMBOBOX is for changes that came
		/// from the combo box itself.
		/// </summary>
		private class ComboBoxUpdateState
		{
			public static readonly ComboBoxUpdateState DONT_UPDATE_COMBOBOX = new ComboBoxUpdateState();
			public static readonly ComboBoxUpdateState UPDATE_COMBOBOX = new ComboBoxUpdateState();
		}
		
		/// <summary>
		/// Selects the given trigger by name and reports it like any other selection. Null clears
		/// the current trigger but leaves the combo-box selection as it is.
		/// </summary>
		public virtual ITriggerInteraction SelectedTrigger
		{
			set
			{
				updateUI(value, ComboBoxUpdateState.UPDATE_COMBOBOX);
			}
			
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
			public const int COMBOBOX_WIDTH_DELTA = 140;
			public const int BUTTON_OFFSET_FROM_RIGHT = 80;
		}
		private System.Windows.Forms.ComboBox m_comboBox;
		private System.Windows.Forms.Button m_addButton;
		private System.Windows.Forms.Button m_renameButton;
		private System.Windows.Forms.Button m_removeButton;
		private System.Windows.Forms.Label m_label;
		private IEntityInteraction m_interactor;
		private ITriggerInteraction m_triggerInteractor;
		/// <summary>
		/// Maps each trigger name to its trigger, so the selection can be resolved by looking up
		/// the combo-box text here.
		/// </summary>
		private Hashtable m_triggers;
		
		private TriggersPage m_propertyPage;
		private System.EventHandler m_selectedTriggerChangedHandler;
		private System.EventHandler m_nameChangedHandler;
		/// <summary>
		/// Holds the last enable value from enableControls, which updateUI reapplies to the buttons
		/// each time it runs.
		/// </summary>
		private bool m_enabled = true;
		
		public TriggerName(TriggersPage theTabPage, System.EventHandler nameChangedHandler)
		{
			m_propertyPage = theTabPage;
			m_nameChangedHandler = nameChangedHandler;
			m_label = new System.Windows.Forms.Label();
			m_comboBox = new System.Windows.Forms.ComboBox();
			m_addButton = new System.Windows.Forms.Button();
			m_renameButton = new System.Windows.Forms.Button();
			m_removeButton = new System.Windows.Forms.Button();
			m_triggers = new Hashtable();
			ResourceLoader rLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			// With default resources the label sits at (5, 9), and the combo box sits at (40, 7)
			// just to its right.
			System.Drawing.Point pt = new System.Drawing.Point(rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_LABEL_LOC_X, 5), 5 + rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_LABEL_OFFSET_Y, 4));
			m_label.Location = pt;
			m_label.Size = new System.Drawing.Size(rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_LABEL_WIDTH, 34), rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_LABEL_HEIGHT, 13));
			m_label.TabIndex = 1;
			m_label.TabStop = false;
			m_label.Text = rLoader.queryString(LocalizedResourcesConsts_Fields.NAME_LABEL_TEXT);
			m_label.AutoSize = true;
			
			System.Drawing.Point editLocation = new System.Drawing.Point(5 + rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_COMBOBOX_OFFSET_X, 35), 5 + rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_COMBOBOX_OFFSET_Y, 2));
			m_comboBox.Location = editLocation;
			m_comboBox.Size = new System.Drawing.Size(theTabPage.Width - rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_COMBOBOX_WIDTH_DELTA, 140), rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_COMBOBOX_HEIGHT, 20));
			m_comboBox.TabIndex = 2;
			// A drop-down list only allows listed names. Sorted keeps them alphabetical, so index
			// 0 in load is the first name in that order, not the first trigger from the iterator.
			m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_comboBox.Sorted = true;
			m_comboBox.TextChanged += new System.EventHandler(this.onDataChange);
			m_comboBox.SelectedIndexChanged += m_selectedTriggerChangedHandler = new System.EventHandler(this.onSelectedTriggerChanged);
			m_comboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			
			System.Drawing.Size buttonSize = new System.Drawing.Size(rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_BUTTON_WIDTH, 85), rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_BUTTON_HEIGHT, 23));
			// The three buttons share an x position 80 pixels left of the page's right edge and
			// sit at y 7, 33 and 59 by default. Rename and Delete start disabled until a trigger
			// is current.
			int buttonStart = theTabPage.Width - rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_BUTTON_OFFSET_FROM_RIGHT, 80);
			m_addButton.Location = new System.Drawing.Point(buttonStart, rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_ADDBUTTON_LOC_Y, 7));
			m_addButton.Size = buttonSize;
			m_addButton.TabIndex = 4;
			m_addButton.Text = rLoader.queryString(LocalizedResourcesConsts_Fields.NEW_BUTTON_TEXT);
			m_addButton.Click += new System.EventHandler(this.onClickAdd);
			m_addButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			
			m_renameButton.Location = new System.Drawing.Point(buttonStart, rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_RENAMEBUTTON_LOC_Y, 33));
			m_renameButton.Size = buttonSize;
			m_renameButton.TabIndex = 6;
			m_renameButton.Enabled = false;
			m_renameButton.Text = rLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_BUTTON_TEXT);
			m_renameButton.Click += new System.EventHandler(this.onClickRename);
			m_renameButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			
			m_removeButton.Location = new System.Drawing.Point(buttonStart, rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGGERNAME_REMOVEBUTTON_LOC_Y, 59));
			m_removeButton.Size = buttonSize;
			m_removeButton.TabIndex = 8;
			m_removeButton.Enabled = false;
			m_removeButton.Text = rLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_BUTTON_TEXT);
			m_removeButton.Click += new System.EventHandler(this.onClickDelete);
			m_removeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
			theTabPage.Controls.Add(m_addButton);
			theTabPage.Controls.Add(m_renameButton);
			theTabPage.Controls.Add(m_removeButton);
		}
		
		/// <summary>
		/// Only the buttons follow enable, while the label and combo box stay usable so triggers
		/// can still be browsed. Rename and Delete also need a current trigger, and readOnlyModel
		/// is not read here.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_enabled = enable;
			m_addButton.Enabled = enable;
			m_renameButton.Enabled = enable && m_triggerInteractor != null;
			m_removeButton.Enabled = enable && m_triggerInteractor != null;
			m_label.Enabled = true;
			m_comboBox.Enabled = true;
			m_comboBox.BackColor = System.Drawing.SystemColors.Window;
		}
		
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IEntityInteraction) interactor;
			m_comboBox.Items.Clear();
			// add the triggers (if any)
			ITriggerIterator tIter = m_interactor.Triggers;
			while (tIter.hasMore())
			{
				addTriggerToUI(tIter.next());
			}

			//if no trigger in list, does not need to go anywhere to update the UI
			if ((m_comboBox.Items.Count != 0))
			{
				// A trigger still current from before is selected again by name. If that name is
				// no longer listed, FindStringExact returns -1 and the selection is cleared.
				if ((m_triggerInteractor != null))
				{
					updateUI(m_triggerInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
				}
				else
				{
					// Setting the index raises SelectedIndexChanged, whose handler already runs
					// updateUI and onDataChange. The next line then runs updateUI again with the
					// same looked-up trigger.
					m_comboBox.SelectedIndex = 0;
					updateUI((ITriggerInteraction) m_triggers[(System.Object) m_comboBox.Text], ComboBoxUpdateState.UPDATE_COMBOBOX);
				}
			}
			else
			{
				updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
			}
		}
		
		// Add a Trigger to the combobox and hashtable
		private void addTriggerToUI(ITriggerInteraction triggerInteractor)
		{
			SupportClass.PutElement(m_triggers, triggerInteractor.Name, triggerInteractor);
			m_comboBox.Items.Add((System.Object) triggerInteractor.Name);
		}
		
		// add a new trigger
		private void  onClickAdd(System.Object source, System.EventArgs event_Renamed)
		{
			// If addTrigger returns null, the list stays as it is. Otherwise the new trigger is
			// listed and selected, and the data is marked changed.
			ITriggerInteraction newTrigger = m_interactor.addTrigger();
			if (newTrigger !=  null)
			{
				m_comboBox.Enabled = true;
				addTriggerToUI(newTrigger);
				updateUI(newTrigger, ComboBoxUpdateState.UPDATE_COMBOBOX);
				onDataChange();
			}
		}
		
		// Delete a Trigger
		private void  onClickDelete(System.Object source, System.EventArgs event_Renamed)
		{
			ITriggerInteraction oldTrigger = (ITriggerInteraction) m_triggers[(System.Object) m_comboBox.Text];
			
			removeTriggerFromUI(oldTrigger.Name);
			m_interactor.removeTrigger(oldTrigger);
			// Clearing the current trigger before load makes load select the first remaining name
			// instead of trying to restore the deleted one.
			m_triggerInteractor = null;
			updateUI(null, ComboBoxUpdateState.UPDATE_COMBOBOX);
			// update UI
			load(m_interactor);
			// If there are any Triggers, set the State of the data as changing.
			// If the combo box is empty, and the table was created, there is something to update
			onDataChange();
		}
		
		// Rename a Trigger
		private void  onClickRename(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_triggerInteractor !=  null)
			{
				ResourceLoader rLoader = GUIResources.queryGUIResources().queryResourceLoader();
				System.String oldName = m_triggerInteractor.Name;
				System.String newName = InputBox.show(rLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_PROMPT), rLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_TITLE), m_triggerInteractor.Name, m_triggerInteractor.queryMaxNameLength());
				
				// Cancel returns null and an unchanged name does nothing, and both of these end
				// the retry loop below.
				if ((newName != null) && (newName.CompareTo(oldName) != 0))
				{
					if (newName.Length > 0)
					{
						// The model is renamed first, so if setName throws, the combo box and
						// hashtable still hold the old name. Because the hashtable is keyed by
						// name, the entry is removed under the old name and added again under the
						// new one.
						try
						{
							// update model first
							m_triggerInteractor.setName(newName);
							// update UI
							removeTriggerFromUI(oldName);
							addTriggerToUI(m_triggerInteractor);
							updateUI(m_triggerInteractor, ComboBoxUpdateState.UPDATE_COMBOBOX);
							// If there are any Triggers, set the State of the data as changing.
							onDataChange();
							m_comboBox.SelectedIndex = m_comboBox.FindStringExact(newName);
						}
						catch (InvalidOperationException e)
						{
							// After the message the method calls itself, reopening the prompt with
							// the trigger's current name. This repeats until a rename succeeds,
							// the user cancels, or the name is left unchanged. An empty name gets
							// the same message and retry below.
							MessageBox.Show(m_comboBox.FindForm(), e.Message, rLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), System.Windows.Forms.MessageBoxButtons.OK);
							this.onClickRename(source, event_Renamed);
						}
					}
					else
					{
						MessageBox.Show(m_comboBox.FindForm(), rLoader.queryString(LocalizedResourcesConsts_Fields.INVALID_NAME), rLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), System.Windows.Forms.MessageBoxButtons.OK);
						this.onClickRename(source,event_Renamed);
					}
				}
			}
		}
		
		// Respond to new trigger selection - update UI with new trigger info
		public virtual void  onSelectedTriggerChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// The combo box already shows the choice, so it is not moved again. If the text is not
			// a key, the lookup yields null and the current trigger is cleared.
			updateUI((ITriggerInteraction) m_triggers[(System.Object) m_comboBox.Text], ComboBoxUpdateState.DONT_UPDATE_COMBOBOX);
			onDataChange();
		}
		
		private void  removeTriggerFromUI(System.String triggerName)
		{
			m_triggers.Remove((System.Object) triggerName);
			m_comboBox.Items.Remove((System.Object) triggerName);
		}
		
		/// <summary>
		/// Detaches the selection handler first so that setting SelectedIndex here does not call
		/// back into updateUI, and reattaches it at the end. Example: after the last trigger is
		/// deleted, Items.Count is 0, so the label, combo box, Rename and Delete are disabled and
		/// New follows m_enabled.
		/// </summary>
		private void  updateUI(ITriggerInteraction trigger, ComboBoxUpdateState updateComboBox)
		{
			m_comboBox.SelectedIndexChanged -= m_selectedTriggerChangedHandler;
			m_triggerInteractor = trigger;
			if ((updateComboBox == ComboBoxUpdateState.UPDATE_COMBOBOX) && (m_triggerInteractor != null))
			{
				m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_triggerInteractor.Name);
			}
			if (m_triggerInteractor !=  null)
			{
				m_label.Enabled = true;
				m_comboBox.Enabled = true;
				m_comboBox.BackColor = System.Drawing.SystemColors.Window;
				m_removeButton.Enabled = m_enabled;
				m_renameButton.Enabled = m_enabled;
			}
			// An empty list disables editing, and this wins over the block above; New stays
			// available while the page is enabled.
			if (m_comboBox.Items.Count == 0)
			{
				m_label.Enabled = false;
				m_comboBox.Enabled = false;
				m_comboBox.BackColor = System.Drawing.SystemColors.Control;
				m_removeButton.Enabled = false;
				m_renameButton.Enabled = false;
			}
			m_addButton.Enabled = m_enabled;
			// Passes every change, including null, to the handler supplied by the owning page.
			m_nameChangedHandler(this, new TriggerChangeEvent(trigger));
			m_comboBox.SelectedIndexChanged += m_selectedTriggerChangedHandler;
		}
	}
}
