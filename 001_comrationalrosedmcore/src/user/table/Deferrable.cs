using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.table{
	/// <summary>
	/// Manages the deferral type associated with a unique key constraint.
	/// </summary>
	public class Deferrable : GUIElement{
		private CheckBox m_deferrableCheckBox = null;
		private ComboBox m_comboBox = null;
		private IKeyConstraintInteraction m_keyConstraintInteractor = null;
		private KeyConstraintsPage m_propertyPage = null;
		private EventHandler m_deferredTypeChangedHandler = null;
		
		/// <summary>
		/// Constructs the deferred type components on the specified property page.
		/// </summary>
		/// <param name="theTabPage">The tab page that will contain this component.</param>
		public Deferrable(KeyConstraintsPage theTabPage)
		{
			m_propertyPage = theTabPage;
			m_deferrableCheckBox = new CheckBox();
			m_comboBox = new ComboBox();

			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_deferrableCheckBox.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CHKBOX_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CHKBOX_LOC_Y, 99));
			m_deferrableCheckBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CHKBOX_SIZE_X, 100), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CHKBOX_SIZE_Y, 21));
			m_deferrableCheckBox.TabIndex = 12;
			m_deferrableCheckBox.Enabled = false;
			m_deferrableCheckBox.BackColor = SystemColors.Control;
			m_deferrableCheckBox.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DEFERRABLE_CHECKBOX_TEXT);
			// Both handlers run on every check change: onDataChange marks the page dirty, then
			// onCheckedChangedDeferrable updates the combo box and the key constraint.
			m_deferrableCheckBox.CheckedChanged += new EventHandler(onDataChange);
			m_deferrableCheckBox.CheckedChanged += new EventHandler(onCheckedChangedDeferrable);

			m_comboBox.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CMBBOX_LOC_X, 106), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CMBBOX_LOC_Y, 99));
			m_comboBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CMBBOX_SIZE_X, 109), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_DEFRBLE_CMBBOX_SIZE_Y, 21));
			m_comboBox.TabIndex = 26;
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.Enabled = false;
			m_comboBox.SelectedIndexChanged += new EventHandler(onDataChange);
			// The handler is kept in a field so it can be detached while the check box handler
			// sets the selection itself.
			m_comboBox.SelectedIndexChanged += m_deferredTypeChangedHandler = new EventHandler(onDeferredTypeChanged);
			
			theTabPage.Controls.Add(m_deferrableCheckBox);
			theTabPage.Controls.Add(m_comboBox);
		}
		
		/// <summary>
		/// Clears the controls on the property page.
		/// </summary>
		public override void clearControls()
		{
			m_deferrableCheckBox.Checked = false;
			m_comboBox.Items.Clear();
		}
		
		/// <summary>
		/// Enables or disables the controls on the property page.
		/// </summary>
		/// <param name="enable">Whether or not the elements on the property pages should be enabled.</param>
		/// <param name="readOnlyModel">Whether or not the model view is currently in read only mode.</param>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_deferrableCheckBox.Enabled = enable;
			// The combo box is usable only when the page is enabled and the constraint is already
			// deferrable; otherwise it keeps the read-only background.
			if(enable == true && true == m_deferrableCheckBox.Checked)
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
		/// loads property values from linked object to field members.
		/// </summary>
		public override void load(IInteraction interactor) {
		    m_keyConstraintInteractor = (IKeyConstraintInteraction)interactor;
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// The items are rebuilt on every load so they follow the current resource strings, and
			// no entry is selected until the constraint's values have been read.
			m_comboBox.Items.Clear();
			m_comboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING));
			m_comboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING));
			m_comboBox.SelectedIndex = -1;

			if(interactor != null) {
				// Enabling runs before Checked is set, so a check box that cannot be changed still
				// shows the stored value.
				enableControls(m_keyConstraintInteractor.queryIsDeferrableChangeable(), false);
				m_deferrableCheckBox.Visible = true;
				m_comboBox.Visible = true;
				bool deferrable = m_keyConstraintInteractor.Deferrable;
				m_deferrableCheckBox.Checked = deferrable;
				// A defer type that is neither immediate nor deferred leaves the combo box with no
				// selection.
				if (true == deferrable) {
					if ((int)com.rational.rose.dm.core.model.meta.IDeferType.IMMEDIATE == m_keyConstraintInteractor.DeferType) {
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING));
					}
					else if ((int)com.rational.rose.dm.core.model.meta.IDeferType.DEFERRED == m_keyConstraintInteractor.DeferType) { 
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING));
					}
				}
			}
			else {
				// A null interactor blanks and disables both controls; the field keeps the null
				// cast, so later edits are not written anywhere.
				enableControls(false, false);
				clearControls();
			}
		}

		/// <summary>
		/// Destroys this object.
		/// </summary>
		~Deferrable() {
			m_keyConstraintInteractor = null;	
		}
		
		
		/// <summary>
		/// Whenever the check box state changes, the deferred combo box should follow suit.
		/// </summary>
		/// <param name="source">The element that was the source of the event.</param>
		/// <param name="event">Holds the event data.</param>
		public virtual void onCheckedChangedDeferrable(object source, EventArgs event_Renamed)
		{
			bool indicator = m_deferrableCheckBox.Checked;
			
			m_comboBox.Enabled = indicator && m_deferrableCheckBox.Enabled;
			
			// Avoid the handler that processes the selections made by the user.
			m_comboBox.SelectedIndexChanged -= m_deferredTypeChangedHandler;
			
			if(true == indicator)
			{
				m_comboBox.BackColor = m_comboBox.Enabled ? SystemColors.Window : SystemColors.Control;
				// Checking the box always starts at the first item, which load puts in as
				// initially immediate.
				m_comboBox.SelectedIndex = 0;
			}
			else
			{
				m_comboBox.BackColor = SystemColors.Control;
				m_comboBox.SelectedIndex = -1;
			}
			
			m_comboBox.SelectedIndexChanged += m_deferredTypeChangedHandler;
			
			// The handler also fires when load sets Checked, so the model is written only once an
			// interactor is attached.
			if(null != m_keyConstraintInteractor)
			{
				m_keyConstraintInteractor.Deferrable = m_deferrableCheckBox.Checked;
				onDataChange();
			}
		}
		
		/// <summary>
		/// Called whenever the selection is made on the combo box is changed.
		/// </summary>
		private void onDeferredTypeChanged(object source, EventArgs event_Renamed)
		{
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			// The selection is matched against the localized text, so the items and these
			// comparisons must come from the same resource strings.
			if(0 == m_comboBox.Text.CompareTo(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING)))
			{
				m_keyConstraintInteractor.DeferType = (int)com.rational.rose.dm.core.model.meta.IDeferType.IMMEDIATE;
			}
			else if(0 == m_comboBox.Text.CompareTo(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING)))
			{
				m_keyConstraintInteractor.DeferType = (int)com.rational.rose.dm.core.model.meta.IDeferType.DEFERRED;
			}
			
			onDataChange();
		}
	}
}
