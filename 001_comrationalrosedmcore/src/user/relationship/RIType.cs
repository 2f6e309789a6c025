/*
 * Lets the user switch a relationship between trigger-based and declarative referential integrity,
 * using two radio buttons, each paired with a sub-panel (Triggers or DeclarativeRI) on the same
 * tab page. load passes the interactor to both sub-panels, checks the radio that matches the
 * interactor's RIMethod and enables only that panel. A database that reports no trigger support
 * forces the declarative choice. A radio change writes RIMethod back, reloads and enables the
 * chosen panel, clears the other one, and calls onDataChange, which also receives each sub-panel's
 * DataChangeEvent.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;


using DataChangeEventHandler        = com.rational.rose.dm.core.user.foundation.DataChangeEventHandler;
using GUIResources                  = com.rational.rose.dm.core.user.GUIResources;
using GUIElement                    = com.rational.rose.dm.core.user.foundation.GUIElement;
using LocalizedResourcesConsts      = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using ResourceLoader                = com.rational.rose.dm.util.resources.ResourceLoader;




using IInteraction                  = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IRelationshipInteraction      = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction;






namespace com.rational.rose.dm.core.user.relationship
{
	/// <summary>
	/// Lets the user choose between trigger based and declarative referential integrity.
	/// </summary>
	internal class RIType : GUIElement
	{
		// RI methods as stored on the relationship interactor
		private const int TRIGGERS_RI_METHOD = 4;
		/// <summary>
		/// These are the RIMethod values that load compares against and that the radio handlers
		/// write. If the stored value matches neither, load leaves both radios and both panels as
		/// they were.
		/// </summary>
		private const int DECLARATIVE_RI_METHOD = 2;

		private System.Collections.ArrayList m_theGUIElements;

		private DataChangeEventHandler m_dataChange;
		private Triggers m_theTriggers;
		private DeclarativeRI m_theDeclarativeRI;    

		private RadioButton m_triggersRadioButton;
		private RadioButton m_declarativeRIRadioButton;

		private IRelationshipInteraction m_interactor;

		public RIType(TabPage theTabPage)
		{
			m_theGUIElements = new System.Collections.ArrayList(10);


			m_triggersRadioButton = new RadioButton();     
			m_declarativeRIRadioButton = new RadioButton();            

			ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// initialize the triggers radio button
			m_triggersRadioButton.Location = new System.Drawing.Point(
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_TRIG_RADIO_LOC_X,14),
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_TRIG_RADIO_LOC_Y,5));
			m_triggersRadioButton.Size = new System.Drawing.Size(
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_TRIG_RADIO_SIZE_X,60),
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_TRIG_RADIO_SIZE_Y,13));
			m_triggersRadioButton.TabIndex = 0;
			m_triggersRadioButton.Text = resLoader.queryString(LocalizedResourcesConsts.TRIGGERS_LABEL_TEXT);
			// Triggers starts out checked, so if the first load finds an RIMethod matching neither
			// constant, the triggers radio stays selected.
			m_triggersRadioButton.Checked = true;
			m_triggersRadioButton.CheckedChanged += new System.EventHandler(onTriggersCheckedChanged);

			// initialize the declarative RI radio button
			m_declarativeRIRadioButton.Location = new System.Drawing.Point(
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_DECL_RADIO_LOC_X,14),
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_DECL_RADIO_LOC_Y,110));
			m_declarativeRIRadioButton.Size = new System.Drawing.Size(
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_DECL_RADIO_SIZE_X,170),
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_DECL_RADIO_SIZE_Y,13));
			m_declarativeRIRadioButton.TabIndex = 1;
			m_declarativeRIRadioButton.Text = resLoader.queryString(LocalizedResourcesConsts.DECLARATIVE_RI_LABEL_TEXT);
			m_declarativeRIRadioButton.CheckedChanged += new System.EventHandler(onDeclarativeRICheckedChanged);
				
			// initialize triggers and register for datachanged events
			m_theTriggers = new Triggers(theTabPage, new System.Drawing.Point(
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_TRIG_POINT_LOC_X,5),
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_TRIG_POINT_LOC_Y,4)));
			// Both sub-panels forward their DataChangeEvent to onDataChange, so edits inside
			// either panel are reported through this element as well.
			m_theTriggers.DataChangeEvent += new DataChangeEventHandler(onDataChange);      
			m_theGUIElements.Add(m_theTriggers);


			// initialize the DecarlativeRI and register for datachanged events
			m_theDeclarativeRI = new DeclarativeRI(theTabPage, new System.Drawing.Point(
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_DECL_POINT_LOC_X,5),
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_RITYPE_DECL_POINT_LOC_Y,109)));
			m_theDeclarativeRI.DataChangeEvent += new DataChangeEventHandler(onDataChange);
			m_theGUIElements.Add(m_theDeclarativeRI);
        
			theTabPage.Controls.Add(m_triggersRadioButton);          
			theTabPage.Controls.Add(m_declarativeRIRadioButton);

			// Controls added later sit lower in the z-order. Without this, the radios (default
			// 14,5) would be hidden behind the group boxes of the sub-panels they overlap (default
			// 5,4).
			m_triggersRadioButton.BringToFront();     
			m_declarativeRIRadioButton.BringToFront();
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_declarativeRIRadioButton.Enabled = enable;
			m_triggersRadioButton.Enabled = enable;
        

			// When enabled, only the panel that matches the checked radio is switched on.
			// readOnlyModel is passed through unchanged, and Triggers lets it override enable.
			if(enable)
			{
				if(m_declarativeRIRadioButton.Checked)
				{
					m_theDeclarativeRI.enableControls(true, readOnlyModel);
					m_theTriggers.enableControls(false, readOnlyModel);
				}
				else
				{
					m_theDeclarativeRI.enableControls(false, readOnlyModel);
					m_theTriggers.enableControls(true, readOnlyModel);
				}
			}
			else
			{
				m_theDeclarativeRI.enableControls(false, readOnlyModel);
				m_theTriggers.enableControls(false, readOnlyModel);
			}
		}

		public override void load(IInteraction interactor)
		{
			// The interactor must be stored before any Checked assignment below. Changing Checked
			// fires the CheckedChanged handlers, and they read and write m_interactor.
			m_interactor = (IRelationshipInteraction)interactor;
			m_theTriggers.load(interactor);
			m_theDeclarativeRI.load(interactor);
        
			// Checking one radio unchecks the other in the same container, so this can fire both
			// handlers. The checked side writes RIMethod back and reloads its panel; the unchecked
			// side clears its own.
			if(m_interactor.RIMethod == TRIGGERS_RI_METHOD)
			{
				m_triggersRadioButton.Checked = true;
				m_theTriggers.enableControls(true, false);
				m_theDeclarativeRI.enableControls(false, false);
				m_theDeclarativeRI.clearControls();
			}
			else if(m_interactor.RIMethod == DECLARATIVE_RI_METHOD)
			{
				m_declarativeRIRadioButton.Checked = true;
				m_theDeclarativeRI.enableControls(true, false);
				m_theTriggers.enableControls(false, false);
				m_theTriggers.clearControls();
			}
			// This runs after the RIMethod branch so it takes precedence. Without trigger support,
			// declarative is forced even when RIMethod was 4, and checking that radio fires its
			// handler, which stores 2.
			if(!m_interactor.getParent().Schema.Database.querySupportsTriggers())
			{
				m_triggersRadioButton.Enabled = false;
				m_declarativeRIRadioButton.Checked = true;
				m_theDeclarativeRI.enableControls(true, false);
				m_theTriggers.enableControls(false, false);
				m_theTriggers.clearControls();
			}
		}

		~RIType()
		{
			m_interactor = null;
		}

		// these are events
		public virtual void onTriggersCheckedChanged(System.Object source, System.EventArgs @event)
		{               
			// This runs on both check and uncheck. Only the checked side stores TRIGGERS_RI_METHOD
			// and reloads, so the panel shows the interactor's current rules.
			if(m_triggersRadioButton.Checked)
			{
				m_interactor.RIMethod = TRIGGERS_RI_METHOD;
				m_theTriggers.load(m_interactor);
				m_theTriggers.enableControls(true, false);
			}    
			else
			{
				m_theTriggers.enableControls(false, false);
				m_theTriggers.clearControls();
			}
			onDataChange();
		}

		public virtual void onDeclarativeRICheckedChanged(System.Object source, System.EventArgs @event)
		{
			if(m_declarativeRIRadioButton.Checked)
			{
				// Storing 2 happens before the reload, so DeclarativeRI loads from an interactor
				// that already holds the declarative method.
				m_interactor.RIMethod = DECLARATIVE_RI_METHOD;
				m_theDeclarativeRI.load(m_interactor);
				m_theDeclarativeRI.enableControls(true, false);
			}
			else
			{
				m_theDeclarativeRI.enableControls(false, false);
				m_theDeclarativeRI.clearControls();
			}
			onDataChange();
		}
	}
}
