/*
 * Keeps a group box of relationship rule widgets in step with a relationship interactor: combo
 * boxes for the parent update and parent delete rules, and a check box for child insert restrict.
 * Rule integers are mapped to localized strings that the static constructor loads once. load turns
 * each stored rule into its string and selects it; the change handlers turn the selected text back
 * into a rule, store it on the interactor and call onDataChange. The combo handlers are kept in
 * fields so that load and clearControls can detach them while they set selections, which keeps
 * those settings from being written back.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;


using GUIResources = com.rational.rose.dm.core.user.GUIResources;
using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;



using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IRelationshipInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction;



namespace com.rational.rose.dm.core.user.relationship
{

	/// <summary>
	/// The Triggers class represents the GUI elements in the "Triggers" grouping area. This is
	/// the use-case where the databases "update and delete" actions are specified.
	/// </summary>
	public class Triggers : GUIElement
	{
		// update and delete rules as stored on the relationship interactor
		private const int RULE_NO_ACTION = 0;
		/// <summary>
		/// The stored rule values are 0, 1, 2, 4 and 8. Their order differs from the combo item
		/// order (Cascade, Set Null, Restrict, No Action, Set Default), so the code maps selections
		/// through item text, never by using a rule value as an index.
		/// </summary>
		private const int RULE_CASCADE = 1;
		private const int RULE_RESTRICT = 2;
		private const int RULE_SET_NULL = 4;
		private const int RULE_SET_DEFAULT = 8;

		public virtual int Height
		{
			get
			{
				return ElementConsts.THIS_ELEMENT_HEIGHT;
			}

		}

		private System.Drawing.Point m_elementPosition;

		// our widgets
		private Label m_parentUpdateLabel;
		private Label m_parentDeleteLabel;
		private ComboBox m_parentUpdateComboBox;
		private ComboBox m_parentDeleteComboBox;
		private CheckBox m_childRestrictCheckBox;
		private GroupBox m_groupBox;
		private System.Collections.ArrayList m_components;
		private IRelationshipInteraction m_interactor;
		// we have to keep these around to disable them while we are loading the data so
		//  we avoid a "putREL" call
		private System.EventHandler m_onParentUpdateChangedHandler;
		private System.EventHandler m_onParentDeleteChangedHandler;

		// these go into the combo-boxes
		private static string CASCADE_STRING;
		/// <summary>
		/// The static constructor fills these before the first instance is built, so the
		/// constructor's item list and every comparison in the handlers see the loaded strings.
		/// </summary>
		private static string SET_NULL_STRING;
		private static string RESTRICT_STRING;
		private static string NO_ACTION_STRING;
		private static string SET_DEFAULT_STRING;

		/// <summary>
		/// Parameterized constructor takes the owning TabPage (so we can display all these
		/// widgets) and the point at which to position ourselves
		/// </summary>
		public Triggers(TabPage theTabPage, System.Drawing.Point elementPosition)
		{
			m_elementPosition = elementPosition;
			m_components = new System.Collections.ArrayList(10);


			m_parentUpdateLabel = new Label();
			m_parentUpdateComboBox = new ComboBox();
                
            
			m_parentDeleteLabel = new Label();
			m_parentDeleteComboBox = new ComboBox();      

			m_childRestrictCheckBox = new CheckBox();         
                        
			m_groupBox = new GroupBox();
            
			ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();

			m_parentUpdateLabel.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_LABEL_LOC_X,9), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_LABEL_LOC_Y,24));
			m_parentUpdateLabel.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_LABEL_SIZE_X,73), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_LABEL_SIZE_Y,13));
			m_parentUpdateLabel.TabStop = false;
			m_parentUpdateLabel.Text =  resLoader.queryString(LocalizedResourcesConsts.PARENT_UPDATE_LABEL_TEXT);
			m_parentUpdateLabel.AutoSize = true;
			m_components.Add(m_parentUpdateLabel);

            
			m_parentUpdateComboBox.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_CBOX_LOC_X,84), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_CBOX_LOC_Y,22));
			m_parentUpdateComboBox.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_CBOX_SIZE_X,216), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_UPDATE_CBOX_SIZE_Y,21));
			m_parentUpdateComboBox.TabIndex = 1;
			// With DropDownList, Text is always one of the listed items or the no-selection value,
			// never free typing. The change handlers depend on this when they match text to a
			// rule.
			m_parentUpdateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// load and clearControls detach and reattach this stored delegate around their
			// programmatic selections.
			m_parentUpdateComboBox.SelectedIndexChanged += (m_onParentUpdateChangedHandler = new System.EventHandler(onParentUpdateChanged));    
			m_components.Add(m_parentUpdateComboBox);

			m_parentDeleteLabel.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_LABEL_LOC_X,9), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_LABEL_LOC_Y,52));
			m_parentDeleteLabel.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_LABEL_SIZE_X,73), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_LABEL_SIZE_Y,13));
			m_parentDeleteLabel.TabStop = false;
			m_parentDeleteLabel.Text = resLoader.queryString(LocalizedResourcesConsts.PARENT_DELETE_LABEL_TEXT);
			m_parentDeleteLabel.AutoSize = true;
			m_components.Add(m_parentDeleteLabel);
          
			m_parentDeleteComboBox.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_CBOX_LOC_X,84), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_CBOX_LOC_Y,48));
			m_parentDeleteComboBox.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_CBOX_SIZE_X,216), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_DELETE_CBOX_SIZE_Y,21));
			m_parentDeleteComboBox.TabIndex = 3;
			m_parentDeleteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_parentDeleteComboBox.SelectedIndexChanged += (m_onParentDeleteChangedHandler = new System.EventHandler(onParentDeleteChanged));      
			m_components.Add(m_parentDeleteComboBox);


			m_childRestrictCheckBox.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_RESTRICT_CBOX_LOC_X,9), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_RESTRICT_CBOX_LOC_Y,77));
			m_childRestrictCheckBox.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_RESTRICT_CBOX_SIZE_X,90), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_RESTRICT_CBOX_SIZE_Y,13));
			// Tab index 4 places the check box after the update combo (1) and the delete combo
			// (3).
			m_childRestrictCheckBox.TabIndex = ControlPropertyConsts.COMBOBOX_TAB_INDEX;
			m_childRestrictCheckBox.Text = resLoader.queryString(LocalizedResourcesConsts.CHILD_RESTRICT_LABEL_TEXT);
			m_childRestrictCheckBox.CheckedChanged += new System.EventHandler(onChildRestrictChanged);
			m_components.Add(m_childRestrictCheckBox);

			// control the groupbox, make it fit nicely on the parent control
			m_groupBox.Location = new System.Drawing.Point(m_elementPosition.X, m_elementPosition.Y);
			// Width is the tab page width minus a delta, 10 by default, so a 400-wide page gives a
			// 390-wide box. Height defaults to 100. The Left and Right anchors then stretch the
			// box when the page is resized.
			m_groupBox.Size = new System.Drawing.Size(theTabPage.Width - resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_GRPBOX_WIDTH_DELTA,ElementConsts.GROUPBOX_WIDTH_DELTA), resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_TRIG_GRPBOX_HEIGHT,100));
			m_groupBox.TabStop = false;
			m_groupBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			m_components.Add(m_groupBox); 
			m_groupBox.Controls.Clear();
			// Once the widgets are moved into the group box, their Location values are relative to
			// the box rather than the tab page.
			m_groupBox.Controls.AddRange(new Control[] {
														   m_parentUpdateLabel,
														   m_parentUpdateComboBox,
														   m_parentDeleteLabel,
														   m_parentDeleteComboBox,
														   m_childRestrictCheckBox}); 

			theTabPage.Controls.Add(m_groupBox);

			// now setup the combo-boxes (done last)
			Object[] boxValues = {CASCADE_STRING, SET_NULL_STRING, RESTRICT_STRING, NO_ACTION_STRING, SET_DEFAULT_STRING};
			// Both combos get the same array, so they list the same five strings at the same
			// indices.
			m_parentUpdateComboBox.Items.AddRange(boxValues);                         
			m_parentDeleteComboBox.Items.AddRange(boxValues);
		}

		/// <summary>
		/// Member function to disable control and its peers
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// readOnlyModel overrides enable: the rule widgets are disabled with the Control
			// background whatever enable says. This branch leaves the labels in whatever state
			// they already had.
			if(readOnlyModel)
			{
				m_childRestrictCheckBox.Enabled = false;
				m_parentDeleteComboBox.Enabled = false;
				m_parentDeleteComboBox.BackColor = System.Drawing.SystemColors.Control;
				m_parentUpdateComboBox.Enabled = false;
				m_parentUpdateComboBox.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				// The combo backgrounds switch between the Window and Control colours to match the
				// enabled state.
				m_childRestrictCheckBox.Enabled = enable;
				m_parentDeleteLabel.Enabled = enable;
				m_parentDeleteComboBox.Enabled = enable;
				m_parentDeleteComboBox.BackColor = enable? System.Drawing.SystemColors.Window : 
					System.Drawing.SystemColors.Control;
				m_parentUpdateLabel.Enabled = enable;
				m_parentUpdateComboBox.Enabled = enable;
				m_parentUpdateComboBox.BackColor = enable? System.Drawing.SystemColors.Window : 
					System.Drawing.SystemColors.Control;
			}
		}
		/// <summary>
		/// Member function to clear control data values
		/// </summary>
		public override void clearControls()
		{
			// first get rid of event handling
			m_parentUpdateComboBox.SelectedIndexChanged -= m_onParentUpdateChangedHandler;                                    
			m_parentDeleteComboBox.SelectedIndexChanged -= m_onParentDeleteChangedHandler;                              

			// now we are free to do our thing
			m_parentUpdateComboBox.SelectedIndex = -1;                        
			m_parentDeleteComboBox.SelectedIndex = -1;
            
			// now the event handling ok
			m_parentUpdateComboBox.SelectedIndexChanged += m_onParentUpdateChangedHandler;                      
			// Handlers are reattached only after both resets. If they were attached, each reset
			// would fire with text matching no rule string, and RULE_NO_ACTION would be stored on
			// the interactor. The child restrict check box is not reset here.
			m_parentDeleteComboBox.SelectedIndexChanged += m_onParentDeleteChangedHandler;      
		}

		/// <summary>
		/// Member function to load the itneractor's values into the widgets
		/// </summary>
		public override void load(IInteraction interactor)
		{
			m_interactor = (IRelationshipInteraction)interactor;

			// detach the combo handlers while loading so nothing is written back
			m_parentUpdateComboBox.SelectedIndexChanged -= m_onParentUpdateChangedHandler;
			m_parentDeleteComboBox.SelectedIndexChanged -= m_onParentDeleteChangedHandler;

			string selectedItemStr;
			// Example: ParentUpdateRule 4 maps to SET_NULL_STRING, which FindStringExact finds at
			// index 1. A value outside the five constants goes to the default case.
			switch(m_interactor.ParentUpdateRule)
			{
				case RULE_CASCADE:
					selectedItemStr = CASCADE_STRING;
					break;
				case RULE_NO_ACTION:
					selectedItemStr = NO_ACTION_STRING;
					break;
				case RULE_RESTRICT:
					selectedItemStr = RESTRICT_STRING;
					break;
				case RULE_SET_NULL:
					selectedItemStr = SET_NULL_STRING;
					break;
				case RULE_SET_DEFAULT:
					selectedItemStr = SET_DEFAULT_STRING;
					break;
				default:
					selectedItemStr = "";
					break;
			}
			// The change handlers are detached here, so setting SelectedIndex writes nothing back
			// to the interactor.
			m_parentUpdateComboBox.SelectedIndex = (int)m_parentUpdateComboBox.FindStringExact(selectedItemStr);

			// The delete rule uses the same mapping. Both combos hold identical item lists, so an
			// index found for a string is valid in either one.
			switch(m_interactor.ParentDeleteRule)
			{
				case RULE_CASCADE:
					selectedItemStr = CASCADE_STRING;
					break;
				case RULE_NO_ACTION:
					selectedItemStr = NO_ACTION_STRING;
					break;
				case RULE_RESTRICT:
					selectedItemStr = RESTRICT_STRING;
					break;
				case RULE_SET_NULL:
					selectedItemStr = SET_NULL_STRING;
					break;
				case RULE_SET_DEFAULT:
					selectedItemStr = SET_DEFAULT_STRING;
					break;
				default:
					selectedItemStr = "";
					break;
			}
			m_parentDeleteComboBox.SelectedIndex =(int) m_parentUpdateComboBox.FindStringExact(selectedItemStr);

			// now the event handling ok
			m_parentUpdateComboBox.SelectedIndexChanged += m_onParentUpdateChangedHandler;
			// Handlers are reattached only after both selections are set, so the later user
			// changes write back as usual.
			m_parentDeleteComboBox.SelectedIndexChanged += m_onParentDeleteChangedHandler;

			// The check box handler stays attached. If the stored value differs from the box,
			// onChildRestrictChanged runs, writes that same value back and calls onDataChange.
			m_childRestrictCheckBox.Checked = m_interactor.ChildInsertRestrict;
		}

		/// <summary>
		/// Member destructor
		/// </summary>
		~Triggers()
		{
			m_interactor = null;
		}

		// these are events
		void onChildRestrictChanged(System.Object source, System.EventArgs @event)
		{
			// The box state is copied straight into the interactor and then reported through
			// onDataChange.
			m_interactor.ChildInsertRestrict = m_childRestrictCheckBox.Checked;
			onDataChange(source, @event);
		}

		void onParentDeleteChanged(System.Object source, System.EventArgs @event)
		{
			int rule;
			string boxStr = m_parentDeleteComboBox.Text;
            
			// The shown text is compared with each localized string using culture-sensitive
			// CompareTo. Text matching none of them is stored as RULE_NO_ACTION.
			if(boxStr.CompareTo(CASCADE_STRING) == 0)
				rule = RULE_CASCADE;
			else if(boxStr.CompareTo(SET_NULL_STRING) == 0)
				rule = RULE_SET_NULL;
			else if(boxStr.CompareTo(RESTRICT_STRING) == 0)
				rule = RULE_RESTRICT;
			else if(boxStr.CompareTo(NO_ACTION_STRING) == 0)
				rule = RULE_NO_ACTION;
			else if(boxStr.CompareTo(SET_DEFAULT_STRING) == 0)
				rule = RULE_SET_DEFAULT;
			else
				rule = RULE_NO_ACTION;          
			m_interactor.ParentDeleteRule = rule;

			onDataChange(source, @event);
		}

		void onParentUpdateChanged(System.Object source, System.EventArgs @event)
		{
			int rule;
			string boxStr = m_parentUpdateComboBox.Text;
            
			// This is the same text-to-rule mapping as onParentDeleteChanged, applied to the
			// update combo and stored as ParentUpdateRule.
			if(boxStr.CompareTo(CASCADE_STRING) == 0)
				rule = RULE_CASCADE;
			else if(boxStr.CompareTo(SET_NULL_STRING) == 0)
				rule = RULE_SET_NULL;
			else if(boxStr.CompareTo(RESTRICT_STRING) == 0)
				rule = RULE_RESTRICT;
			else if(boxStr.CompareTo(NO_ACTION_STRING) == 0)
				rule = RULE_NO_ACTION;
			else if(boxStr.CompareTo(SET_DEFAULT_STRING) == 0)
				rule = RULE_SET_DEFAULT;
			else
				rule = RULE_NO_ACTION;
			m_interactor.ParentUpdateRule = rule;
		
			onDataChange(source, @event);
		}

		/// <summary>
		/// These are the only locally defined resources
		/// </summary>
		static Triggers()
		{
			// This runs once, before the first Triggers instance is created. Every instance shares
			// these strings, and they are read from the resources only here.
			ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();

			CASCADE_STRING = resLoader.queryString(LocalizedResourcesConsts.RI_CASCADE);
			SET_NULL_STRING = resLoader.queryString(LocalizedResourcesConsts.RI_SET_NULL);
			RESTRICT_STRING = resLoader.queryString(LocalizedResourcesConsts.RI_RESTRICT);
			NO_ACTION_STRING = resLoader.queryString(LocalizedResourcesConsts.RI_NO_ACTION);
			SET_DEFAULT_STRING = resLoader.queryString(LocalizedResourcesConsts.RI_SET_DEFAULT);
		}

		/// <summary>
		/// Here are where we initialize the widget values that we use all the time.
		/// </summary>
		private struct ControlPropertyConsts
		{
			public static readonly int LABEL_WIDTH = 74;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int COMBOBOX_TAB_INDEX = 4;
		}

		/// <summary>
		/// These are the values that we actually use for positioning our widgets and our
		/// element.
		/// </summary>
		private struct ElementConsts
		{
			public static readonly int THIS_ELEMENT_HEIGHT = 22;

			// display features
			public static readonly int LABEL_OFFSET_Y = 4;			
			public static readonly int COMBOBOX_OFFSET_X = 75;
			public static readonly int COMBOBOX_OFFSET_Y = 2;
			/// <summary>
			/// This delta is subtracted from the tab page width to give the group box width when
			/// the resource supplies no value.
			/// </summary>
			public static readonly int GROUPBOX_WIDTH_DELTA = 10;
		}
	}
}
