/*
 * Edits a column's nullability through a checkbox whose checked state is the inverse of the
 * model's Nullable flag. load fills and enables the box with its toggle handler detached. A toggle
 * writes Nullable back, signals a data change, and notifies the owning page through the
 * type-changed handler it was given.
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
	
	public class NotNull:GUIElement
	{
		private IColumnInteraction m_interactor;
		private System.Windows.Forms.CheckBox m_notNullCheckBox;
		private System.EventHandler m_notNullToggledHandler;
		private System.EventHandler m_dataTypeChangedHandler;
		public NotNull(System.Windows.Forms.Control theControl, System.EventHandler typeChangedHandler, System.Drawing.Point elementPosition) : base()
		{
			m_dataTypeChangedHandler = typeChangedHandler;
			m_notNullCheckBox = new System.Windows.Forms.CheckBox();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_notNullCheckBox.Location = elementPosition;
			m_notNullCheckBox.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_NOTNULL_LABEL_WIDTH, 120), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_NOTNULL_LABEL_HEIGHT, 23));
			m_notNullCheckBox.TabIndex = 22;
			m_notNullCheckBox.Text = loader.queryString(LocalizedResourcesConsts_Fields.NOT_NULL_LABEL_TEXT);
			m_notNullCheckBox.CheckedChanged += (m_notNullToggledHandler = new System.EventHandler(this.onNotNullToggled));
			theControl.Controls.Add(m_notNullCheckBox);
		}
		public override void clearControls()
		{
			m_notNullCheckBox.Checked = false;
		}
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_notNullCheckBox.Enabled = false;
			else
				m_notNullCheckBox.Enabled = enable;
		}
		public override void load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			
			// Detaching keeps the Checked assignment below from writing the loaded value back
			// through onNotNullToggled.
			m_notNullCheckBox.CheckedChanged -= m_notNullToggledHandler;
			
			// Checked means not nullable, so a column with Nullable true shows an empty box.
			m_notNullCheckBox.Checked = !m_interactor.Nullable;

			// Editing needs a changeable flag, nullability enabled on the column, and a data type
			// that allows nulls. When explicit null is visible, an explicitly nullable column also
			// keeps the box disabled.
			if (! m_interactor.queryIsNullableChangeable())
				enableControls(false, false);
			else if (m_interactor.queryIsExplicitNullVisible())
				m_notNullCheckBox.Enabled = m_interactor.queryIsNullableEnabled() && ! m_interactor.ExplicitNullable && m_interactor.DataTypeInteraction.queryCanBeNullable();
			else
				m_notNullCheckBox.Enabled = m_interactor.queryIsNullableEnabled() && m_interactor.DataTypeInteraction.queryCanBeNullable();
            m_notNullCheckBox.CheckedChanged += m_notNullToggledHandler;
        }
		private void  onNotNullToggled(object source, System.EventArgs event_Renamed)
		{
			// No exception is caught here, so a failing setter propagates out of the
			// CheckedChanged event.
			m_interactor.Nullable = ! m_notNullCheckBox.Checked;
			onDataChange();
			m_dataTypeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
		}
	}
}
