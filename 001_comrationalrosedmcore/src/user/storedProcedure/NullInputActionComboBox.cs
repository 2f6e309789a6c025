/*
 * Shows a drop-down with two localized choices, return null or call the procedure, and maps the
 * choice onto an IStoredProcedureInteraction's NullInputAction flag, where true means call the
 * procedure. The base GenericComboBox builds the label and combo. This class copies those base
 * references into its own hiding fields, fixes the list style and swaps the base change handler
 * for its own. load fills the list and selects the interaction's current value. It then passes a
 * change event to the handler the base field held before the swap, selects again and enables the
 * controls.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
namespace com.rational.rose.dm.core.user.storedProcedure
{

    public class NullInputActionComboBox : GenericComboBox
    {
        /// <summary>
        /// These hide the base fields of the same names and are filled from them in the
        /// constructor, so both sets refer to the same widgets.
        /// </summary>
        new private Control m_control = null;  // reference to the parent control into which this edit field will be added
        new private Label m_label = null;
        new private System.Windows.Forms.ComboBox m_comboBox = null;     // combo box for the null input action
        private EventHandler m_nullInputActionChangedHandler = null;

		private IStoredProcedureInteraction m_interactor;

		public NullInputActionComboBox(Control						theControl,
                                       Point							elementPosition,
                                       EventHandler						nullInputActionChangedHandler,
                                       int							labelWidth,
                                       int							labelHeight,
                                       int							labelTabIndex,
                                       String							labelText,
                                       bool							islabelAutoSized,
                                       int							comboBoxWidth,
                                       int							comboBoxHeight,
                                       int							comboBoxTabIndex,
                                       int							labelComboBoxSpace,
                                       bool							isTabStop) :
                base(theControl,
                elementPosition,
                nullInputActionChangedHandler,
                labelWidth,
                labelHeight,
                labelTabIndex,
                labelText,
                islabelAutoSized,
                comboBoxWidth,
                comboBoxHeight,
                comboBoxTabIndex,
                labelComboBoxSpace,
                isTabStop)
		{
			m_control = base.m_control;
			m_label = base.m_label;
			m_comboBox = base.m_comboBox;

			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// Saves whatever handler the base constructor left in the base field before the next
			// statement replaces it. load later invokes this saved one.
			m_nullInputActionChangedHandler = m_comboBoxItemChangedHandler;

			// The element's own handler takes the base field's place, so clearControls detaches it.
			m_comboBox.SelectedIndexChanged += m_comboBoxItemChangedHandler = new System.EventHandler(onNullInputActionChanged);

			// add widgets to control
			m_control.Controls.Add(m_label);
			m_control.Controls.Add(m_comboBox);
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IStoredProcedureInteraction)interactor;

            // Clearing first keeps repeated loads from piling up duplicate entries.
            m_comboBox.Items.Clear();
			m_comboBox.Items.Add(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NULL_INPUT_ACTION_RETURN_NULL_STRING));
			m_comboBox.Items.Add(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NULL_INPUT_ACTION_CALL_PROCEDURE_STRING));

			String stringToSelect;

			if (m_interactor.NullInputAction)
				stringToSelect= GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NULL_INPUT_ACTION_CALL_PROCEDURE_STRING);
			else
				stringToSelect= GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NULL_INPUT_ACTION_RETURN_NULL_STRING);

			// Both strings were just added, so this normally finds one. A changed index raises
			// SelectedIndexChanged, which writes the flag back and reports a data change.
			m_comboBox.SelectedIndex=m_comboBox.FindStringExact(stringToSelect);

			m_nullInputActionChangedHandler.Invoke(this, new StoredProcedureNullInputActionChangeEvent(m_interactor));

			// Selects again after the handler has run, using the text computed before the call, so
			// the list ends on that value. An unchanged index raises no new event.
			m_comboBox.SelectedIndex=m_comboBox.FindStringExact(stringToSelect);
			// Enables with a model that is not read-only, whatever the model's actual state.
			enableControls(true, false);
		}


		private void onNullInputActionChanged(Object source, EventArgs event_Renamed)
		{
			String selectedItem = m_comboBox.Text;
			// Any other text sets the flag to false, including empty text when nothing is
			// selected.
			if (selectedItem.Equals(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NULL_INPUT_ACTION_CALL_PROCEDURE_STRING)))
				m_interactor.NullInputAction=true;
			else
				m_interactor.NullInputAction=false;

			onDataChange();
		}
	}
}
