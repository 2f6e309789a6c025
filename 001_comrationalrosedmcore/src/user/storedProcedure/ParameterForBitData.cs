/*
 * Binds a For Bit Data checkbox to an IParameterInteraction's ForBitData flag. load shows the
 * stored value. It shows and enables the box only when the parameter's data type can be bit data
 * and the flag is changeable, and hides or disables it otherwise. A toggle stores the value,
 * reports a data change and passes a DatatypeChangeEvent to the type-change handler given at
 * construction.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class ParameterForBitData : GUIElement
	{
		private IParameterInteraction m_interactor;
		private CheckBox m_forBitDataCheckBox;
		private EventHandler m_forBitDataToggledHandler;
		private EventHandler m_dataTypeChangedHandler;

		public ParameterForBitData(Control theControl, EventHandler typeChangedHandler, Point elementPosition)
		{
			m_forBitDataCheckBox = new System.Windows.Forms.CheckBox();
			m_dataTypeChangedHandler = typeChangedHandler;

            ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

			m_forBitDataCheckBox.Location = elementPosition;
			m_forBitDataCheckBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PARAMBITDATA_CBOX_SIZE_X, 120), resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PARAMBITDATA_CBOX_SIZE_Y, 23));
			m_forBitDataCheckBox.TabIndex = 20;
			m_forBitDataCheckBox.Text = resources.queryString(LocalizedResourcesConsts_Fields.FOR_BIT_DATA_LABEL_TEXT);
			m_forBitDataCheckBox.CheckedChanged += m_forBitDataToggledHandler = new System.EventHandler(onParameterForBitDataToggled);

			// add widgets to control
			theControl.Controls.Add(m_forBitDataCheckBox);
		}

		public override void init()
		{
			m_forBitDataCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		}

		public override void clearControls()
		{
			// Detaching the handler keeps the reset from writing false into the interaction or
			// raising a type change.
			m_forBitDataCheckBox.CheckedChanged -= m_forBitDataToggledHandler;
			m_forBitDataCheckBox.Checked = false;
			m_forBitDataCheckBox.CheckedChanged += m_forBitDataToggledHandler;
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_forBitDataCheckBox.Enabled = false;
			else
				m_forBitDataCheckBox.Enabled = enable;
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IParameterInteraction)interactor;
			// Set before the visibility checks. A changed value raises CheckedChanged, so loading
			// can itself store the value and notify the type-change handler.
			m_forBitDataCheckBox.Checked = m_interactor.ForBitData;

			if (!m_interactor.DataTypeInteraction.queryCanBeBitData())
			{
				m_forBitDataCheckBox.Visible = false;
				// readOnlyModel is false on both branches, so only the data type and the
				// changeable flag decide Enabled.
				enableControls(false, false);
			}
			else
			{
				m_forBitDataCheckBox.Visible = true;
				enableControls(m_interactor.queryIsForBitDataChangeable(), false);
			}
		}

		public virtual void  toggleVisibility(bool visible)
		{
			// Changes only visibility; the enabled state set by load is kept.
			m_forBitDataCheckBox.Visible = visible;
		}

		private void onParameterForBitDataToggled(Object source, EventArgs event_Renamed)
		{
			m_interactor.ForBitData = m_forBitDataCheckBox.Checked;
			onDataChange();
			// Runs after the flag is stored, so handlers reading the interaction see the new
			// value.
			m_dataTypeChangedHandler.Invoke(this, new DatatypeChangeEvent((ITypeInformationInteraction)m_interactor));
		}

		struct Constants_Fields
		{
		    public static readonly int CHECKBOX_WIDTH = 100;
			public static readonly int CHECKBOX_HEIGHT = 13;
			public static readonly int CHECKBOX_TAB_INDEX = 16;
		}
	}
}
