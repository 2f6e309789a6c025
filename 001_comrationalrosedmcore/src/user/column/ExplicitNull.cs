/*
 * Shows a column's explicit-null flag as one check box at a given position. load mirrors the flag
 * with the toggle handler detached, so loading never writes back to the model, and reattaches it
 * only when the box is visible. A user toggle writes ExplicitNullable, calls onDataChange and then
 * raises the owner's data type handler with a DatatypeChangeEvent.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.column
{
	public class ExplicitNull:GUIElement
	{
		private IColumnInteraction m_interactor;
		private CheckBox m_explicitNullCheckBox;
		private EventHandler m_explicitNullToggledHandler;
		private EventHandler m_dataTypeChangedHandler;
		
		public ExplicitNull(Control theControl, EventHandler typeChangedHandler, Point elementPosition)
		{
			this.m_dataTypeChangedHandler = typeChangedHandler;
			
			m_explicitNullCheckBox = new System.Windows.Forms.CheckBox();
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			this.m_explicitNullCheckBox.Location = elementPosition;
			this.m_explicitNullCheckBox.Size = new System.Drawing.Size(resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_EXPLICTNULL_LABEL_WIDTH, 90), resourceLoader
				.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_EXPLICITNULL_LABEL_HEIGHT, 23));
			this.m_explicitNullCheckBox.TabIndex = 30;
			this.m_explicitNullCheckBox.Text = resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.EXPLICIT_NULL_LABEL_TEXT);
			this.m_explicitNullCheckBox.CheckedChanged += m_explicitNullToggledHandler = new 
				System.EventHandler(onNullToggled);
			
			theControl.Controls.Add(this.m_explicitNullCheckBox);
		}
		
		public override void  clearControls()
		{
			m_explicitNullCheckBox.Checked = false;
		}
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_explicitNullCheckBox.Enabled = false;
			else
				m_explicitNullCheckBox.Enabled = enable;
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			// Detaching keeps the Checked assignment below from running onNullToggled. That
			// handler would write the same value back and notify the owner.
			m_explicitNullCheckBox.CheckedChanged -= m_explicitNullToggledHandler;
			
			m_explicitNullCheckBox.Checked = m_interactor.ExplicitNullable;
			// If nullability can't be changed, the box is disabled. Otherwise it is usable only
			// when the column is nullable.
			if (!m_interactor.queryIsNullableChangeable())
				enableControls(false, false);
			else
				m_explicitNullCheckBox.Enabled = m_interactor.Nullable;
			
			bool b = m_interactor.queryIsExplicitNullVisible();
			m_explicitNullCheckBox.Visible = b;
			
			// Because load always detaches first, the handler is attached at most once. A hidden
			// box stays detached until a later load makes it visible.
			if (b)
				m_explicitNullCheckBox.CheckedChanged += m_explicitNullToggledHandler;
		}
		/// <summary>
		/// The model is updated before onDataChange and the owner's data type handler run, so both
		/// see the new flag.
		/// </summary>
		private void  onNullToggled(System.Object source, System.EventArgs event_Renamed)
		{
			m_interactor.ExplicitNullable = m_explicitNullCheckBox.Checked;
			onDataChange();
			m_dataTypeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
		}
	}

}
