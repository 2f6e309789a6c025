using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary>
	/// The for bit data check box element.
	/// </summary>
	public class ForBitData : GUIElement{


		/// <summary>
		/// constant values for the CForBit class
		/// </summary>
		private struct Constants
		{
			public static readonly int CHECKBOX_WIDTH = 100;
			public static readonly int CHECKBOX_HEIGHT = 13;
			public static readonly int CHECKBOX_TAB_INDEX = 16;
		}

		private IStoredProcedureInteraction  m_interactor;
		private CheckBox m_forBitDataCheckBox;
		private EventHandler m_forBitDataToggledHandler;
		private EventHandler  m_dataTypeChangedHandler;

		public ForBitData(Control theControl, EventHandler typeChangedHandler, Point elementPosition)
		{
			m_forBitDataCheckBox = new CheckBox();

			//  set the call back when the data type is changed
			m_dataTypeChangedHandler = typeChangedHandler;

			com.rational.rose.dm.util.resources.ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

			////////////////////////////////////////////////////////////////
			// set up the check box
			m_forBitDataCheckBox.Location = elementPosition;
			// Sizes come from resources and fall back to 100 by 23.
			m_forBitDataCheckBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_FORBIT_CHKBOX_WIDTH, 100), resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_FORBIT_CHKBOX_HEIGHT, 23));
			m_forBitDataCheckBox.TabIndex = 20;
			m_forBitDataCheckBox.Text = resources.queryString(LocalizedResourcesConsts_Fields.FOR_BIT_DATA_LABEL_TEXT);
			m_forBitDataCheckBox.CheckedChanged += m_forBitDataToggledHandler = new EventHandler(this.onForBitDataToggled);
			// add the controls to the tab page
			theControl.Controls.Add(m_forBitDataCheckBox);
		}

		/// <summary>
		/// Clears the control data
		/// </summary>
		public override void clearControls()
		{
			// clear the component
			m_forBitDataCheckBox.Checked = false;
		}

		/// <summary>
		/// Enables the controls
		/// </summary>
		/// <param name="enable">true, if we should enable the components
		/// otherwise disable the components</param>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if(readOnlyModel == true)
				m_forBitDataCheckBox.Enabled = false;
			else
				m_forBitDataCheckBox.Enabled = enable;

		}
		/// <summary>
		/// method for loading the control data
		/// </summary>
		public override void load(IInteraction interactor)
		{
			// get the data
			m_interactor = (IStoredProcedureInteraction) interactor;

			// save the changed handler and disable the changed callback
			m_forBitDataCheckBox.CheckedChanged -= m_forBitDataToggledHandler;

			// set the checked value
			m_forBitDataCheckBox.Checked = m_interactor.ForBitData;

			// verify this value
			if(m_interactor.DataTypeInteraction.queryCanBeBitData() == false)
			{
				m_forBitDataCheckBox.Visible = false;
				enableControls(false, false);
			}
			else
			{
				m_forBitDataCheckBox.Visible = true;
				// Visible types are enabled only when the model allows this flag to change.
				enableControls(m_interactor.queryIsForBitDataChangeable(), false);
			}
			
			// restore the changed handler
			m_forBitDataCheckBox.CheckedChanged += m_forBitDataToggledHandler;
		}
		
		/// <summary>
		/// toggle the visible status
		/// </summary>
		/// <param name="visible">the visible state</param>
		public virtual void toggleVisibility(bool visible)
		{
			// Only changes visibility; the enabled state and the stored value are left as they
			// are.
			m_forBitDataCheckBox.Visible = visible;
		}

		// callback when the for bit toggle is changed
		private void  onForBitDataToggled(System.Object source, System.EventArgs event_Renamed)
		{
			// make the change in the value
			m_interactor.ForBitData = m_forBitDataCheckBox.Checked;

			// message to the user that the document is now dirty
			onDataChange();
		}
	}
}
