/*
 * Edits whether an index is deferrable and, if so, its initial defer type, using a checkbox and a
 * two-item drop-down list on an IndexPage. load rebuilds the list, with the immediate text at
 * index 0 and the deferred text at index 1, and selects the item matching the interactor's
 * DeferType. Checking the box writes Deferrable to the interactor and resets the list, while
 * picking an item maps its text to DeferType. Both controls also forward every change to
 * onDataChange.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.database;

namespace com.rational.rose.dm.core.user.table {
	public class IndexDeferrable : com.rational.rose.dm.core.user.foundation.GUIElement {
		/// <summary>
		/// These are the values exchanged with the interactor's DeferType: 2 maps to the immediate
		/// item and 1 to the deferred item. Other values are not mapped to any item.
		/// </summary>
		private const int DEFER_TYPE_IMMEDIATE = 2;
		private const int DEFER_TYPE_DEFERRED = 1;

		private CheckBox m_deferrableCheckBox;
		private ComboBox m_comboBox;
		private IIndexInteraction m_indexInteractor;
		private IndexPage m_propertyPage;
		/// <summary>
		/// Kept so onCheckedChangedDeferrable can detach and reattach the same delegate around its
		/// own selection changes.
		/// </summary>
		private EventHandler m_deferredTypeChangedHandler;
		/// <summary>
		/// Places both controls at resource-supplied absolute positions (defaults 63,99 and
		/// 106,99); the other constructor positions them relative to elementPosition instead.
		/// </summary>
		public IndexDeferrable(IndexPage theTabPage) {
			m_propertyPage = theTabPage;
			m_deferrableCheckBox = new CheckBox();
			m_comboBox = new ComboBox();

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_deferrableCheckBox.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_CHKBOX_LOC_X, 63),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_CHKBOX_LOC_Y, 99));
			m_deferrableCheckBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_CHKBOX_WIDTH, 100),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_CHKBOX_HEIGHT, 21));
			m_deferrableCheckBox.TabIndex = 12;
			m_deferrableCheckBox.Enabled = false;
			m_deferrableCheckBox.BackColor = SystemColors.Control;
			m_deferrableCheckBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DEFERRABLE_CHECKBOX_TEXT);
 			m_deferrableCheckBox.CheckedChanged += new EventHandler(this.onDataChange);
 			m_deferrableCheckBox.CheckedChanged += new EventHandler(this.onCheckedChangedDeferrable);

			m_comboBox.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_COMBOBOX_LOC_X, 106), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_COMBOBOX_LOC_Y, 99));
			m_comboBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_COMBOBOX_WIDTH, 109),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_COMBOBOX_HEIGHT, 21));
			m_comboBox.TabIndex = 26;
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.Enabled = false;
			m_comboBox.SelectedIndexChanged += new EventHandler(this.onDataChange);
			m_comboBox.SelectedIndexChanged += m_deferredTypeChangedHandler = new EventHandler(this.onDeferredTypeChanged);


			theTabPage.Controls.Add(m_deferrableCheckBox);
			theTabPage.Controls.Add(m_comboBox);
		}

		public IndexDeferrable(IndexPage theTabPage, Point elementPosition) {
			m_propertyPage = theTabPage;
			m_deferrableCheckBox = new CheckBox();
			m_comboBox = new ComboBox();

			m_deferrableCheckBox.Location = new Point(elementPosition.X, elementPosition.Y);
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_deferrableCheckBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_CHKBOX_WIDTH, 100),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_CHKBOX_HEIGHT, 21));
			m_deferrableCheckBox.TabIndex = 12;
			m_deferrableCheckBox.Enabled = false;
			m_deferrableCheckBox.BackColor = SystemColors.Control;
			m_deferrableCheckBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DEFERRABLE_CHECKBOX_TEXT);
 			m_deferrableCheckBox.CheckedChanged += new EventHandler(this.onDataChange);
 			m_deferrableCheckBox.CheckedChanged += new EventHandler(this.onCheckedChangedDeferrable);

			// The list sits on the checkbox's row, shifted right by the offset: with
			// elementPosition (10, 40) and the default offset of 100 it lands at (110, 40).
			m_comboBox.Location = new Point(elementPosition.X + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_COMBOBOX_OFFSET_X, 100), elementPosition.Y);
			m_comboBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_COMBOBOX_WIDTH, 109),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXDEFERRABLE_COMBOBOX_HEIGHT, 21));
			m_comboBox.TabIndex = 26;
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.Enabled = false;
			m_comboBox.SelectedIndexChanged += new EventHandler(this.onDataChange);
			m_comboBox.SelectedIndexChanged += m_deferredTypeChangedHandler = new EventHandler(this.onDeferredTypeChanged);

			theTabPage.Controls.Add(m_deferrableCheckBox);
			theTabPage.Controls.Add(m_comboBox);
		}

		public override void clearControls() {
			m_deferrableCheckBox.Checked = false;
			m_comboBox.Items.Clear();
		}

		/// <summary>
		/// readOnlyModel is ignored; the list is usable only when enable is true and the checkbox
		/// is currently checked.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel) {
			m_deferrableCheckBox.Enabled = enable;
			if (enable && (m_deferrableCheckBox.Checked == true)) {
				m_comboBox.Enabled = true;
				m_comboBox.BackColor = SystemColors.Window;
			} else {
				m_comboBox.Enabled = false;
				m_comboBox.BackColor = SystemColors.Control;
			}
		}

		public override void load(IInteraction interactor) {
			m_indexInteractor = (IIndexInteraction)interactor;

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Items are rebuilt on every load because clearControls empties the list.
			// onCheckedChangedDeferrable relies on the immediate item sitting at position 0.
			m_comboBox.Items.Clear();
			m_comboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING));
			m_comboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING));
			m_comboBox.SelectedIndex = -1;
			if (interactor != null) {

				// Enabling runs before Checked is set, so the list first follows the old checkbox
				// state. If Checked then changes, onCheckedChangedDeferrable re-syncs the list and
				// writes Deferrable back to the interactor.
				this.enableControls(m_indexInteractor.queryIsDeferrableChangeable(), false);
				m_deferrableCheckBox.Visible = true;
				m_comboBox.Visible = true;
				bool isDeferrable = m_indexInteractor.Deferrable;

				m_deferrableCheckBox.Checked = isDeferrable;
				if(isDeferrable == true) {

					// Selecting an item here fires onDeferredTypeChanged, which writes the same
					// DeferType back. If Checked has just changed to true, the toggle handler has
					// already selected index 0, so an unmapped DeferType leaves the immediate item
					// showing.
					if (m_indexInteractor.DeferType == DEFER_TYPE_IMMEDIATE)
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING));
					else if (m_indexInteractor.DeferType == DEFER_TYPE_DEFERRED)
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING));
				}
			}
			else {
				this.enableControls(false, false);
				this.clearControls();
			}
		}

		~IndexDeferrable() {
			m_indexInteractor = null;
		}

		public virtual void onCheckedChangedDeferrable(object source, EventArgs event_Renamed) {
			bool isDeferrable = m_deferrableCheckBox.Checked;
			m_comboBox.Enabled = isDeferrable && m_deferrableCheckBox.Enabled;

			//Unhook the deferred type changed EventHandler
			m_comboBox.SelectedIndexChanged -= m_deferredTypeChangedHandler;

			if (isDeferrable == true) {
				m_comboBox.BackColor = m_comboBox.Enabled ? SystemColors.Window : SystemColors.Control;
				m_comboBox.SelectedIndex = 0;
			} else {
				m_comboBox.BackColor = SystemColors.Control;
				m_comboBox.SelectedIndex = -1;
			}

			//Hook the deferred type changed EventHandler back in
			m_comboBox.SelectedIndexChanged += m_deferredTypeChangedHandler;

			// Deferrable is written only after the list is restyled, and only when an interactor
			// is loaded. Because a null load clears the field before calling clearControls,
			// unchecking there changes no model.
			if (m_indexInteractor != null) {
				m_indexInteractor.Deferrable = m_deferrableCheckBox.Checked;
				this.onDataChange();
			}
		}

		/// <summary>
		/// Maps the shown text back to a type by exact comparison with the same localized strings
		/// that load used; text matching neither string leaves DeferType unchanged.
		/// </summary>
		private void onDeferredTypeChanged(object source, EventArgs event_Renamed) {
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			if (m_comboBox.Text.CompareTo(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_IMMEDIATE_STRING)) == 0)
				m_indexInteractor.DeferType = DEFER_TYPE_IMMEDIATE;
			else if (m_comboBox.Text.CompareTo(resourceLoader.queryString(LocalizedResourcesConsts_Fields.INITIALLY_DEFERRED_STRING)) == 0)
				m_indexInteractor.DeferType = DEFER_TYPE_DEFERRED;

			this.onDataChange();
		}
	}
}
