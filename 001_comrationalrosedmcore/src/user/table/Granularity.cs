using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.table{
	/// <summary>
	/// Displays the type of trigger, row or statement.
	/// </summary>
	public class Granularity : GUIElement{
		private GroupBox m_groupBox = null;
		private RadioButton m_forEachRowRadioButton = null;
		private RadioButton m_forEachStatementRadioButton = null;
		private ITriggerInteraction m_triggerInteractor = null;
	    private EventHandler m_forEachRowCheckedChangedEventHandler = null;
		private EventHandler m_forEachStatementCheckedChangedEventHandler = null;
		
		/// <summary>
		/// Constructs the granularity component with the specified element position on the specified tab page.
		/// </summary>
		/// <param name="theTabPage">The tab page that will contain this component.</param>
		/// <param name="elementPosition">The location of this component on the tab page.</param>
		public Granularity(TabPage theTabPage, Point elementPosition) {
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_groupBox = new GroupBox();
			m_forEachRowRadioButton = new RadioButton();
			m_forEachStatementRadioButton = new RadioButton();

			m_groupBox.Location = new Point(elementPosition.X, elementPosition.Y);
			// The radio buttons are placed relative to the group box, which is the only control
			// added to the tab page.
			m_groupBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_GRPBOX_SIZE_X, 132), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_GRPBOX_SIZE_Y, 66));
			m_groupBox.TabStop = false;
			m_groupBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.GRANULARITY_GROUPBOX_TEXT);

			m_forEachRowRadioButton.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_ROWBTN_LOC_X, 8), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_ROWBTN_LOC_Y, 20));
			m_forEachRowRadioButton.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_ROWBTN_SIZE_X, 118), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_ROWBTN_SIZE_Y, 13));
			m_forEachRowRadioButton.TabIndex = 22;
			m_forEachRowRadioButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FOR_EACH_ROW_RADIO_BUTTON_TEXT);
			// Both buttons share one handler, and the delegates are kept in fields so load can
			// detach and reattach them.
			m_forEachRowRadioButton.CheckedChanged += m_forEachRowCheckedChangedEventHandler = new EventHandler(onCheckChangedGranularity);

			m_forEachStatementRadioButton.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_STMTBTN_LOC_X, 8), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_STMTBTN_LOC_Y, 42));
			m_forEachStatementRadioButton.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_STMTBTN_SIZE_X, 118), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GRANULA_STMTBTN_SIZE_Y, 13));
			m_forEachStatementRadioButton.TabIndex = 24;
			m_forEachStatementRadioButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FOR_EACH_STATEMENT_RADIO_BUTTON_TEXT);
			m_forEachStatementRadioButton.CheckedChanged += m_forEachStatementCheckedChangedEventHandler = new EventHandler(onCheckChangedGranularity);
			
			m_groupBox.Controls.Clear();
			m_groupBox.Controls.AddRange(new Control[]{ m_forEachRowRadioButton, m_forEachStatementRadioButton });
			
			theTabPage.Controls.Add(m_groupBox);
			// The controls start disabled until load attaches a trigger.
			enableControls(false, false);
		}
		
		/// <summary>
		/// loads property values from linked object to field members.
		/// </summary>
		public override void load(IInteraction interactor) {
			m_triggerInteractor = (ITriggerInteraction) interactor;
			
			if(interactor != null) {
				enableControls(true, false);
				
				// Avoid the handlers that process the signals coming from the user.
				m_forEachRowRadioButton.CheckedChanged -= m_forEachRowCheckedChangedEventHandler;
				m_forEachStatementRadioButton.CheckedChanged -= m_forEachStatementCheckedChangedEventHandler;
				
				// Checking one button clears the other, since they share the group box.
				if(m_triggerInteractor.IsRow())
				  m_forEachRowRadioButton.Checked = true;
				else
				  m_forEachStatementRadioButton.Checked = true;
					
				m_forEachRowRadioButton.CheckedChanged += m_forEachRowCheckedChangedEventHandler;
				m_forEachStatementRadioButton.CheckedChanged += m_forEachStatementCheckedChangedEventHandler;
			}
			else
				enableControls(false, false);
		}
		
		/// <summary>
		/// Enables or disables the controls on the property page.
		/// </summary>
		/// <param name="enable">A boolean variable that indicates whether the controls are to be enabled or disabled</param>
		public override void enableControls(bool enable, bool readOnlyModel) {
			// In a read-only model only the buttons are disabled; the group box keeps its state.
			if(readOnlyModel == true) {
				m_forEachRowRadioButton.Enabled = false;
				m_forEachStatementRadioButton.Enabled = false;
			}
			else {
				m_groupBox.Enabled = enable;
				m_forEachRowRadioButton.Enabled = enable;
				m_forEachStatementRadioButton.Enabled = enable;
			}
		}
		
		//
		// Listeners
		//
		
		/// <summary>
		/// Called whenever the selection is made on either radio button.
		/// </summary>
		/// <param name="source">The element that was the source of the event.</param>
		/// <param name="event">Holds the event data.</param>
		private void onCheckChangedGranularity(object source, EventArgs event_Renamed){
			// Switching buttons raises CheckedChanged on both of them, so the trigger is written
			// twice from the same checked state and onDataChange runs each time.
			if(null != m_triggerInteractor)
				if(m_forEachRowRadioButton.Checked == true)
					m_triggerInteractor.setIsRow(true);
				else
					m_triggerInteractor.setIsRow(false);

			onDataChange(source, event_Renamed);
		}
	}
}
