/*
 * Shows a column's for-bit-data flag as one check box at a given position. load mirrors the flag
 * with the toggle handler detached and then always reattaches it. The box is usable only when the
 * flag is changeable and the data type can be bit data. A user toggle writes ForBitData, calls
 * onDataChange and then raises the owner's data type handler with a DatatypeChangeEvent.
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
	public class ForBitData:GUIElement
	{
		private IColumnInteraction m_interactor;
		private CheckBox m_forBitDataCheckBox;
		private EventHandler m_forBitDataToggledHandler;
		private EventHandler m_dataTypeChangedHandler;
		
		public ForBitData(Control theControl, EventHandler typeChangedHandler, Point elementPosition)
		{
			this.m_dataTypeChangedHandler = typeChangedHandler;
			
			m_forBitDataCheckBox = new System.Windows.Forms.CheckBox();
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			this.m_forBitDataCheckBox.Location = elementPosition;
			// The keys named LOC_X and LOC_Y supply the width and height here, 108 by 23 with the
			// literals.
			this.m_forBitDataCheckBox.Size = new System.Drawing.Size(resourceLoader.queryInteger
				(LocalizedResourcesConsts_Fields.COLUMN_FORBIT_CHECK_BOX_LOC_X, 108), 
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.
				COLUMN_FORBIT_CHECK_BOX_LOC_Y, 23));
			this.m_forBitDataCheckBox.TabIndex = 20;
			this.m_forBitDataCheckBox.Text = resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.FOR_BIT_DATA_LABEL_TEXT);
			this.m_forBitDataCheckBox.CheckedChanged += m_forBitDataToggledHandler = new System.EventHandler(onForBitDataToggled);
			
			theControl.Controls.Add(this.m_forBitDataCheckBox);
		}
		
		public override void  clearControls()
		{
			m_forBitDataCheckBox.Checked = false;
		}
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_forBitDataCheckBox.Enabled = false;
			else
				m_forBitDataCheckBox.Enabled = enable;
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			// Detaching keeps the model-driven Checked assignment from writing back or notifying
			// the owner.
			m_forBitDataCheckBox.CheckedChanged -= m_forBitDataToggledHandler;
			
			m_forBitDataCheckBox.Checked = m_interactor.ForBitData;
			// If the flag can't be changed, the box is disabled. Otherwise the data type decides
			// whether it is usable.
			if (!m_interactor.queryIsForBitDataChangeable())
				enableControls(false, false);
			else
				m_forBitDataCheckBox.Enabled = m_interactor.DataTypeInteraction
					.queryCanBeBitData();
			// Reattachment is unconditional, unlike the explicit-null box. Paired with the detach
			// above, it leaves exactly one subscription after each load.
			m_forBitDataCheckBox.CheckedChanged += m_forBitDataToggledHandler;
		}
		/// <summary>
		/// The model is updated before the notifications, so handlers see the new flag.
		/// </summary>
		private void  onForBitDataToggled(System.Object source, System.EventArgs event_Renamed)
		{
			m_interactor.ForBitData = m_forBitDataCheckBox.Checked;
			onDataChange();
			m_dataTypeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
		}
	}

}
