/*
 * Builds the child-side group box of a relationship tab page. It holds a role text box, an
 * editable cardinality combo box preset with six multiplicities, and a checkbox for enforcing
 * child multiplicity with a trigger. The constructor lays these out from resource-loader values
 * and attaches the group box to the given tab page. load then binds an IRelationshipInteraction
 * and copies its child role, cardinality and enforce flag into the controls. Each control's
 * handler writes its value straight back to that interactor and calls onDataChange, so load must
 * run before any user edit reaches a handler.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    using com.rational.rose.dm.util.resources;
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    
    public class Child : GUIElement {
        private struct ControlPropertyConsts_Fields { public static readonly int LABEL_WIDTH = 74;
        public static readonly int LABEL_HEIGHT = 13;
        public static readonly int COMBOBOX_TAB_INDEX = 4;}
        /// <summary>
        /// THIS_ELEMENT_HEIGHT feeds Height, GROUPBOX_WIDTH_DELTA is the literal passed with the
        /// group box width key, and the six strings are the preset cardinality entries added at the
        /// end of the constructor, in display order.
        /// </summary>
        private struct ElementConsts_Fields { public static readonly int THIS_ELEMENT_HEIGHT = 22;
        public static readonly int LABEL_OFFSET_Y = 4;
        public static readonly int COMBOBOX_OFFSET_X = 75;
        public static readonly int COMBOBOX_OFFSET_Y = 2;
        public static readonly int GROUPBOX_WIDTH_DELTA = 10;
        public static readonly string ZERO_STRING = "0";
        public static readonly string ZERO_TO_ONE_STRING = "0..1";
        public static readonly string ZERO_TO_N_STRING = "0..n";
        public static readonly string ONE_STRING = "1";
        public static readonly string ONE_TO_N_STRING = "1..n";
        public static readonly string N_STRING = "n";}

        private System.Windows.Forms.TextBox m_roleEdit;
        private System.Windows.Forms.ComboBox m_cardinalityComboBox;
        private System.Windows.Forms.CheckBox m_enforceCheckbox;
        /// <summary>
        /// Set by load and null until then; all three change handlers dereference it.
        /// </summary>
        private IRelationshipInteraction m_interactor;
        /// <summary>
        /// Top-left corner of the group box within the tab page; the inner controls use coordinates
        /// relative to the group box, not the page.
        /// </summary>
        private System.Drawing.Point m_elementPosition;
        private System.Windows.Forms.GroupBox m_groupBox;
        
        /// <summary>
        /// Reports the fixed THIS_ELEMENT_HEIGHT of 22 and does not measure the laid-out group box.
        /// </summary>
        public virtual int Height
        {
            get
            {
                return ElementConsts_Fields.THIS_ELEMENT_HEIGHT;
            }
        }
        
        public Child(System.Windows.Forms.TabPage theTabPage, System.Drawing.Point elementPosition) {
            // Every position and size below is read from this loader by key, each paired with a
            // literal, for example 9 and 19 for the role label's location.
            ResourceLoader theLoader = GUIResources.queryGUIResources().queryResourceLoader();
            System.Windows.Forms.Label childRoleLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label cardinalityLabel = new System.Windows.Forms.Label();
            m_elementPosition = elementPosition;
            m_roleEdit = new System.Windows.Forms.TextBox();
            m_cardinalityComboBox = new System.Windows.Forms.ComboBox();
            m_enforceCheckbox = new System.Windows.Forms.CheckBox();
            m_groupBox = new System.Windows.Forms.GroupBox();
            childRoleLabel.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_LABEL_LOC_X, 9), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_LABEL_LOC_Y, 19));
            childRoleLabel.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_LABEL_SIZE_X, 30), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_LABEL_SIZE_Y, 13));
            childRoleLabel.TabStop = false;
            childRoleLabel.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.ROLE_LABEL_TEXT);
            childRoleLabel.AutoSize = true;
            m_roleEdit.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_EDIT_LOC_X, 64), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_EDIT_LOC_Y, 17));
            // The width follows the tab page: with a 400-pixel page and a delta of 84 the box is
            // 316 wide, and the Right anchor keeps stretching it as the page resizes.
            m_roleEdit.Size = new System.Drawing.Size(theTabPage.Width - theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_EDIT_WIDTH_DELTA, 84), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_ROLE_EDIT_HEIGHT, 20));
            m_roleEdit.TabIndex = 1;
            m_roleEdit.Text = "";
            // The role is committed only when focus leaves the box, so typing alone does not touch
            // the interactor.
            m_roleEdit.Leave += new System.EventHandler(onRoleChanged);
            m_roleEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cardinalityLabel.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_LABEL_LOC_X, 9), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_LABEL_LOC_Y, 47));
            cardinalityLabel.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_LABEL_SIZE_X, 55), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_LABEL_SIZE_Y, 13));
            cardinalityLabel.TabStop = false;
            cardinalityLabel.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.CARDINALITY_LABEL_TEXT);
            cardinalityLabel.AutoSize = true;
            m_cardinalityComboBox.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_CBOX_LOC_X, 64), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_CBOX_LOC_Y, 43));
            m_cardinalityComboBox.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_CBOX_SIZE_X, 235), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_CARD_CBOX_SIZE_Y, 21));
            m_cardinalityComboBox.TabIndex = 3;
            // The combo box keeps the default editable style, so TextChanged fires for list picks
            // and for each typed character, and any text, not only the six presets, reaches
            // ChildCardinality.
            m_cardinalityComboBox.TextChanged += new System.EventHandler(onCardinalityChanged);
            m_enforceCheckbox.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_FORCE_CBOX_LOC_X, 28), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_FORCE_CBOX_LOC_Y, 72));
            m_enforceCheckbox.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_FORCE_CBOX_SIZE_X, 130), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_FORCE_CBOX_SIZE_Y, 13));
            m_enforceCheckbox.TabIndex = 4;
            m_enforceCheckbox.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.ENFORCE_WITH_TRIGGER_LABEL_TEXT);
            // CheckedChanged fires for user clicks and also for the Checked assignments made in
            // load.
            m_enforceCheckbox.CheckedChanged += new System.EventHandler(onToggleEnforce);
            m_groupBox.Location = new System.Drawing.Point(m_elementPosition.X, m_elementPosition.Y);
            // With a 400-pixel page and a delta of 10 the group box is 390 wide; 95 is the literal
            // paired with its height key.
            m_groupBox.Size = new System.Drawing.Size(theTabPage.Width - theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_GRPBOX_WIDTH_DELTA, ElementConsts_Fields.GROUPBOX_WIDTH_DELTA), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILD_GRPBOX_HEIGHT, 95));
            m_groupBox.TabStop = false;
            m_groupBox.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.CHILD_LABEL_TEXT);
            m_groupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_groupBox.Controls.Clear();
            m_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                    childRoleLabel,
                    m_roleEdit,
                    cardinalityLabel,
                    m_cardinalityComboBox,
                    m_enforceCheckbox});
            theTabPage.Controls.Add(m_groupBox);
            // The presets are only suggestions, because the editable combo box also accepts typed
            // values.
            m_cardinalityComboBox.Items.AddRange(new object[] {
                    ElementConsts_Fields.ZERO_STRING,
                    ElementConsts_Fields.ZERO_TO_ONE_STRING,
                    ElementConsts_Fields.ZERO_TO_N_STRING,
                    ElementConsts_Fields.ONE_STRING,
                    ElementConsts_Fields.ONE_TO_N_STRING,
                    ElementConsts_Fields.N_STRING});
        }
        
        public override void enableControls(bool enable, bool readOnlyModel)
        {
            // readOnlyModel is not consulted here; enable alone decides, and only the role box
            // also switches to the grey Control back colour when disabled.
            m_cardinalityComboBox.Enabled = enable;
            m_enforceCheckbox.Enabled = enable;
            m_roleEdit.Enabled = enable;
            m_roleEdit.BackColor = enable ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
        }
        
        public override void load(IInteraction interactor)
        {
            // The cast throws if the interactor is not an IRelationshipInteraction. The field is
            // assigned first because the next assignments can raise TextChanged and
            // CheckedChanged, whose handlers write through m_interactor.
            m_interactor = (IRelationshipInteraction) interactor;
            // A programmatic Text change does not raise Leave, so loading the role does not write
            // it back.
            m_roleEdit.Text = m_interactor.ChildRole;
            // If the text actually changes, TextChanged runs onCardinalityChanged, which stores
            // the same value back and calls onDataChange.
            m_cardinalityComboBox.Text = m_interactor.ChildCardinality;
            // A change in Checked likewise runs onToggleEnforce and stores the flag back into the
            // interactor.
            m_enforceCheckbox.Checked = m_interactor.EnforceChildMultiplicityWithTrigger;

            /*
             * this database doesn't support triggers: clear the selection
             * and simply hide the checkbox
             */
            if (!m_interactor.getParent().Schema.Database.querySupportsTriggers())
            {
                // If the flag was true, this raises CheckedChanged, and onToggleEnforce stores
                // false in the interactor, so the model flag is cleared as well as the display.
                m_enforceCheckbox.Checked = false;
                m_enforceCheckbox.Visible = false;
            }
            else
            {
                // Visibility is reset on each load because the same checkbox is reused for
                // relationships whose databases may differ in trigger support.
                m_enforceCheckbox.Visible = true;
            }
        }
        
        ~Child()
        {
            m_interactor = null;
        }
        
        private void onCardinalityChanged(object source, System.EventArgs event_Renamed)
        {
            // The raw combo box text is stored as typed, including an empty string when the user
            // clears it.
            m_interactor.ChildCardinality = m_cardinalityComboBox.Text;
            onDataChange(source, event_Renamed);
        }
        
        private void onRoleChanged(object source, System.EventArgs event_Renamed)
        {
   	    m_interactor.ChildRole = m_roleEdit.Text;
            onDataChange(source, event_Renamed);
        }
        
        private void onToggleEnforce(object source, System.EventArgs event_Renamed)
        {
            m_interactor.EnforceChildMultiplicityWithTrigger = m_enforceCheckbox.Checked;
            onDataChange(source, event_Renamed);
        }
    }
}
