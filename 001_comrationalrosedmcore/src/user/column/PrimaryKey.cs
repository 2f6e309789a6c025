/*
 * Edits whether a column belongs to the primary key through a checkbox bound to the column model.
 * load sets the box from the model with the toggle handler detached, then applies two rounds of
 * enablement rules. A toggle either refuses a ROWID column with a message and reloads, or it
 * writes the flag back, signals a data change, and notifies the owning page through the
 * type-changed handler.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using System.Drawing;
	
	using System.Windows.Forms;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util.resources;
	
	public class PrimaryKey:GUIElement
	{
		private IColumnInteraction m_interactor;
		private System.Windows.Forms.CheckBox m_primaryKeyCheckBox;
		private System.EventHandler m_primaryKeyToggledHandler;
		private System.EventHandler m_dataTypeChangedHandler;
		public PrimaryKey(System.Windows.Forms.Control theControl, System.EventHandler typeChangedHandler, System.Drawing.Point elementPosition) : base()
		{
			m_dataTypeChangedHandler = typeChangedHandler;
			m_primaryKeyCheckBox = new System.Windows.Forms.CheckBox();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_primaryKeyCheckBox.Location = elementPosition;
			m_primaryKeyCheckBox.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRIKEY_WIDTH, 125), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRIKEY_HEIGHT, 23));
			m_primaryKeyCheckBox.TabIndex = 21;
			m_primaryKeyCheckBox.Text = loader.queryString(LocalizedResourcesConsts_Fields.PRIMARY_KEY_LABEL_TEXT);
			m_primaryKeyCheckBox.CheckedChanged += (m_primaryKeyToggledHandler = new System.EventHandler(this.onPrimaryKeyToggled));
			theControl.Controls.Add(m_primaryKeyCheckBox);
		}
		public override void clearControls()
		{
			m_primaryKeyCheckBox.Checked = false;
		}
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_primaryKeyCheckBox.Enabled = false;
			else
				m_primaryKeyCheckBox.Enabled = enable;
		}
		public override void load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;

			// Detached so that restoring Checked from the model does not run onPrimaryKeyToggled.
			// This is also what keeps the reload after a refused ROWID toggle from looping.
			m_primaryKeyCheckBox.CheckedChanged -= m_primaryKeyToggledHandler;
			
			m_primaryKeyCheckBox.Checked = m_interactor.PrimaryKey;
			
			// Editing requires a changeable flag and a data type allowed in a primary key. When
			// explicit null is visible, an explicitly nullable column is also excluded.
			if (! m_interactor.queryIsPrimaryKeyChangeable())
				enableControls(false, false);
			else if (m_interactor.queryIsExplicitNullVisible())
				m_primaryKeyCheckBox.Enabled = m_interactor.DataTypeInteraction.queryCanBeInPrimaryKey() && ! m_interactor.ExplicitNullable;
			else
				m_primaryKeyCheckBox.Enabled = m_interactor.DataTypeInteraction.queryCanBeInPrimaryKey();

			// Runs after the first rules and can only disable, so a false result here overrides
			// any enabling above.
			if (! m_interactor.queryShouldPrimaryKeyEnable())
				enableControls(false, false);
			m_primaryKeyCheckBox.CheckedChanged += m_primaryKeyToggledHandler;
		}
        private void onPrimaryKeyToggled(object source, System.EventArgs event_Renamed)
        {
            // The refusal applies only when the box becomes checked and DataType equals "ROWID";
            // clearing the box on such a column takes the normal path below.
            if (m_primaryKeyCheckBox.Checked && m_interactor.DataType.Equals("ROWID"))
            {
				// should notify the user that it is not possible to make rowid as pk
				System.Windows.Forms.MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ROWID_COL_CANNOT_BE_PK), GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
				// Reloading resets the box to the model's PrimaryKey value and reapplies both
				// rounds of enablement rules.
				load(m_interactor);
            }
            else
            {
				m_interactor.PrimaryKey = m_primaryKeyCheckBox.Checked;
				onDataChange();
				m_dataTypeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
            }
        }
	}
}
