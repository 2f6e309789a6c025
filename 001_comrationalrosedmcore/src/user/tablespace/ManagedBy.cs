/*
 * Edits how a tablespace is managed, which is stored as an int code with 0 and 1 mapped to two
 * localized strings. load fills a drop-down list with the codes the interaction supports, turned
 * into text, and then selects the current code while the change handler is detached. When the user
 * picks an item, the text is converted back to a code and written to the interaction. Both
 * conversions depend on the same two resource strings. Any other code becomes the initial string,
 * and any unmatched text becomes 0.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace
{
	public class ManagedBy : GUIElement
	{
		private struct ControlPropertyConsts_Fields{
			public readonly static int LABEL_WIDTH = 68;
			public readonly static int LABEL_HEIGHT = 13;
			public readonly static int LABEL_TAB_INDEX = 5;

			public readonly static int COMBOBOX_WIDTH = 100;
			public readonly static int COMBOBOX_HEIGHT = 21;
			public readonly static int COMBOBOX_TAB_INDEX = 6;

		}

		private struct ElementConsts_Fields{
			public readonly static int LABEL_OFFSET_Y = 3;
			public readonly static int COMBOBOX_OFFSET_X = 69;
		}

		/// <summary>
		/// The delegate is kept as a field so that load can detach and reattach the same instance.
		/// </summary>
		private EventHandler m_selectedTypeChangedChangedHandler;

		private ComboBox m_comboBox;
		private Label m_label;
		private ITablespaceInteraction m_interactor;

		public virtual int Height
		{
			get
			{
				return m_comboBox.Height;
			}
		}

		public ManagedBy(Control theTabPage, Point elementPosition)
		{
			m_label = new Label();
			m_comboBox = new ComboBox();
            ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_MNGDBY_LABEL_OFFSET_Y,ElementConsts_Fields.LABEL_OFFSET_Y));
			m_label.Size = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_MNGDBY_LABEL_WIDTH,ControlPropertyConsts_Fields.LABEL_WIDTH),resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_MNGDBY_LABEL_HEIGHT,ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
			m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.MANAGED_BY_LABEL_TEXT);
			m_label.AutoSize = true;

			m_comboBox.Location = new Point(elementPosition.X + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_MNGDBY_CMBBOX_OFFSET_X,ElementConsts_Fields.COMBOBOX_OFFSET_X), elementPosition.Y);
			m_comboBox.Size = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_MNGDBY_CMBBOX_WIDTH,ControlPropertyConsts_Fields.COMBOBOX_WIDTH), resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_MNGDBY_CMBBOX_HEIGHT,ControlPropertyConsts_Fields.COMBOBOX_HEIGHT));
			m_comboBox.TabIndex = ControlPropertyConsts_Fields.COMBOBOX_TAB_INDEX;
			// DropDownList allows only listed items. Sorted orders them by localized text, not by
			// code, so the list index cannot stand in for the code and every conversion goes
			// through the text.
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.Sorted = true;
			m_comboBox.SelectedIndexChanged += m_selectedTypeChangedChangedHandler = new EventHandler(onComboBoxSelectedIndexChanged);	
			
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
		}
		public override void  clearControls()
		{
			m_comboBox.Items.Clear();
		}
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_comboBox.Enabled = enable;
			// The background turns grey when the box is disabled and white when it is enabled.
			m_comboBox.BackColor = (enable == true ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control);
		}
		public override void  load(IInteraction interactor)
		{

			m_interactor = (ITablespaceInteraction) interactor;

			com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IManagedByIterator it = m_interactor.querySupportedManagedBys();
			m_comboBox.Items.Clear();
			// Each supported code is added as its display text, in the order the iterator returns
			// them, before the sort is applied.
			while(it.hasMore())
				m_comboBox.Items.Add(managedByToString(it.next()));


			m_comboBox.SelectedIndexChanged -= m_selectedTypeChangedChangedHandler;
			// FindStringExact returns -1 when the current code's text is not in the list, and
			// setting SelectedIndex to -1 leaves nothing selected.
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(managedByToString(m_interactor.ManagedBy));
			m_comboBox.SelectedIndexChanged += m_selectedTypeChangedChangedHandler;

		}

		~ManagedBy()
		{
			m_interactor = null;

		}

		private string managedByToString(int managedBy)
		{
            ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Codes other than 0 and 1 fall through the switch and return this initial value.
			string str = new StringBuilder().ToString();
			switch(managedBy)
			{
				case 0:
					str = resLoader.queryString(LocalizedResourcesConsts_Fields.DATABASE_MANAGED_BY_TEXT);
					break;
				case 1:
					str = resLoader.queryString(LocalizedResourcesConsts_Fields.SYSTEM_MANAGED_BY_TEXT);
					break;
			}
			return str;
		}

		private int stringToManagedBy(string managedByString)
		{
            ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// If neither string matches, including a null from an empty selection, the result
			// stays 0.
			int managedBy = 0;

			if (resLoader.queryString(LocalizedResourcesConsts_Fields.DATABASE_MANAGED_BY_TEXT).Equals(managedByString))
				managedBy = 0;
			else if (resLoader.queryString(LocalizedResourcesConsts_Fields.SYSTEM_MANAGED_BY_TEXT).Equals(managedByString))
				managedBy = 1;

			return managedBy;
		}

		private void  onComboBoxSelectedIndexChanged(Object source, System.EventArgs event_Renamed)
		{
			onDataChange();
			// The data change is signalled before the converted value is written to the
			// interactor.
			m_interactor.ManagedBy = stringToManagedBy((string)m_comboBox.SelectedItem);
		}
	}
}
