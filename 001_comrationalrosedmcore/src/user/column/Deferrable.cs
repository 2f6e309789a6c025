/*
 * Lets the user mark a check constraint as deferrable with a check box, and pick its initial mode
 * from a two-entry drop-down list. Both controls sit at fixed positions on a CheckConstraintsPage.
 * The check box decides whether the list is usable and writes Deferrable. Choosing an entry writes
 * DeferType as code 2 for initially immediate or 1 for initially deferred, matched by comparing
 * the shown text with the localized strings. load fills the list and mirrors the model, and a null
 * interactor disables and clears both controls. Both start disabled until load or enableControls
 * turns them on.
 */
using CheckConstraintsPage = com.rational.rose.dm.core.user.table.CheckConstraintsPage;
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.column
{
	public class Deferrable:GUIElement
	{
		/// <summary>
		/// These codes are read from DeferType in load and written back in onDeferredTypeChanged.
		/// </summary>
		private const int INITIALLY_IMMEDIATE_TYPE = 2;
		private const int INITIALLY_DEFERRED_TYPE = 1;
		
		private CheckBox m_deferrableCheckBox;
		private ComboBox m_comboBox;
		private ICheckConstraintInteraction m_checkConstraintInteractor;
		private CheckConstraintsPage m_propertyPage;
		private EventHandler m_deferredTypeChangedHandler;
		
		public Deferrable(CheckConstraintsPage theTabPage)
		{
			m_propertyPage = theTabPage;

			m_deferrableCheckBox = new System.Windows.Forms.CheckBox();
			m_comboBox = new System.Windows.Forms.ComboBox();

			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();

			m_deferrableCheckBox.Location = new System.Drawing.Point(rl.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFERRABLE_CHECK_BOX_LOC_X, 5), rl.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFERRABLE_CHECK_BOX_LOC_Y, 77));
			m_deferrableCheckBox.Size = new System.Drawing.Size(rl.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFERRABLE_CHECK_BOX_WIDTH, 100), rl.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFERRABLE_CHECK_BOX_HEIGHT, 21));
			m_deferrableCheckBox.TabIndex = 12;
			m_deferrableCheckBox.Enabled = false;
			m_deferrableCheckBox.Text = rl.queryString(LocalizedResourcesConsts_Fields.DEFERRABLE_CHECKBOX_TEXT);
			// Handlers run in the order they were added, so onDataChange fires before
			// onCheckedChangedDeferrable has updated the model. That method calls onDataChange
			// again once it has.
			m_deferrableCheckBox.CheckedChanged += new System.EventHandler(onDataChange);
			m_deferrableCheckBox.CheckedChanged += new System.EventHandler(onCheckedChangedDeferrable);

			m_comboBox.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DEFERRABLE_COMBO_BOX_LOC_X, 106), 
				rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DEFERRABLE_COMBO_BOX_LOC_Y, 77));
			m_comboBox.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.
				COLUMN_DEFERRABLE_COMBO_BOX_WIDTH, 109), rl.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFERRABLE_COMBO_BOX_HEIGHT, 21));
			m_comboBox.TabIndex = 26;
			// DropDownList stops typing, so Text is always one of the two localized entries or
			// empty, which the string comparisons rely on.
			m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_comboBox.Enabled = false;
			m_comboBox.SelectedIndexChanged += new System.EventHandler(onDataChange);
			// The delegate is kept in a field so onCheckedChangedDeferrable can detach and
			// reattach this exact handler.
			m_comboBox.SelectedIndexChanged += m_deferredTypeChangedHandler = new EventHandler(onDeferredTypeChanged);
			
			theTabPage.Controls.Add(this.m_deferrableCheckBox);
			theTabPage.Controls.Add(this.m_comboBox);
		}
		
		/// <summary>
		/// Unchecking raises CheckedChanged when the box was checked. With an interactor loaded,
		/// that also writes Deferrable = false to the model.
		/// </summary>
		public override void  clearControls()
		{
			this.m_deferrableCheckBox.Checked = false;
			m_comboBox.Items.Clear();
		}
		/// <summary>
		/// The list is usable only when the whole element is enabled and the box is checked.
		/// readOnlyModel is not consulted.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_deferrableCheckBox.Enabled = enable;
			if (enable && m_deferrableCheckBox.Checked)
			{
				m_comboBox.Enabled = true;
				m_comboBox.BackColor = SystemColors.Window;
			}
			else
			{
				m_comboBox.Enabled = false;
				m_comboBox.BackColor = SystemColors.Control;
			}
		}
		/// <summary>
		/// A null interactor is accepted here, since casting null succeeds, and it leads to the
		/// disabled, cleared branch.
		/// </summary>
		public override void  load(IInteraction interactor)
		{
			m_checkConstraintInteractor = (ICheckConstraintInteraction) interactor;
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// The entries are added in a fixed order, immediate at index 0 and deferred at index
			// 1. onCheckedChangedDeferrable relies on index 0 meaning initially immediate.
			m_comboBox.Items.Clear();
			m_comboBox.Items.Add(resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING));
			m_comboBox.Items.Add(resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING));
			m_comboBox.SelectedIndex = -1;
			
			if (interactor != null)
			{
				// Enabling before setting Checked computes the list's state from the old box
				// state. Changing Checked then runs onCheckedChangedDeferrable, which corrects it
				// and writes Deferrable back.
				enableControls(true, false);
				m_deferrableCheckBox.Visible = true;
				m_comboBox.Visible = true;
				bool deferred = m_checkConstraintInteractor.Deferrable;
				m_deferrableCheckBox.Checked = deferred;
				if (deferred)
				{
					// For example, DeferType 1 finds the deferred string at index 1. Selecting it
					// runs onDeferredTypeChanged, which writes 1 back and calls onDataChange. Any
					// code other than 1 or 2 leaves the selection unchanged.
					if (INITIALLY_IMMEDIATE_TYPE == m_checkConstraintInteractor.DeferType)
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(
							LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING));
					else if (INITIALLY_DEFERRED_TYPE == m_checkConstraintInteractor.DeferType)
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(
							LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING));
				}
			}
			else
			{
				// Disabling comes first, and clearing then empties the list. No model write
				// happens because m_checkConstraintInteractor is null here.
				enableControls(false, false);
				clearControls();
			}
		}
		~Deferrable()
		{
			m_checkConstraintInteractor = null;
		}
		
		
		/// <summary>
		/// This keeps the list's usability and selection in step with the box, then stores the flag
		/// in the model.
		/// </summary>
		private void  onCheckedChangedDeferrable(System.Object source, System.EventArgs event_Renamed)
		{
			bool keyChecked = m_deferrableCheckBox.Checked;
			m_comboBox.Enabled = keyChecked;
			
			//temporaraly deregister the event handler for the combo
			m_comboBox.SelectedIndexChanged -= m_deferredTypeChangedHandler;
			// With the type handler detached, checking shows initially immediate (index 0) without
			// writing DeferType, and unchecking clears the selection the same way.
			if (keyChecked)
			{
				m_comboBox.BackColor = SystemColors.Window;
				m_comboBox.SelectedIndex = 0;
			}
			else
			{
				m_comboBox.BackColor = SystemColors.Control;
				m_comboBox.SelectedIndex = -1;
			}			
			
			//re-register the event handler for the combo
			m_comboBox.SelectedIndexChanged += m_deferredTypeChangedHandler;

			// The box can toggle through clearControls with no interactor loaded, so the model is
			// written only when one exists.
			if (m_checkConstraintInteractor != null)
			{
				m_checkConstraintInteractor.Deferrable = m_deferrableCheckBox.Checked;
				onDataChange();
			}
		}
		/// <summary>
		/// Maps the chosen text back to a code. With an empty text, neither comparison matches and
		/// DeferType is left alone, but onDataChange still runs. An interactor must be loaded
		/// whenever an entry is chosen.
		/// </summary>
		private void  onDeferredTypeChanged(System.Object source, System.EventArgs event_Renamed)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			if (m_comboBox.Text.CompareTo(resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING)) == 0)
				m_checkConstraintInteractor.DeferType = INITIALLY_IMMEDIATE_TYPE;
			else if (m_comboBox.Text.CompareTo(resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING)) == 0)
				m_checkConstraintInteractor.DeferType = INITIALLY_DEFERRED_TYPE;
			onDataChange();
		}
	}
}
