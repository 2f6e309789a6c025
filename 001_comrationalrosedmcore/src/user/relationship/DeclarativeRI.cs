/*
 * Edits the declarative referential-integrity rules a relationship applies when its parent is
 * updated or deleted, using two drop-down-list combo boxes in a group box. ruleToString turns rule
 * codes from IRelationshipInteraction_Fields into localized display strings. The change handlers
 * turn the selected text back into a code by comparing it against the same five static strings, so
 * a code round-trips because both directions use them. load fills each list from the interactor's
 * rule iterators and selects the current rule, and clearControls blanks both selections. Around
 * the step that empties items or selection, both methods detach the SelectedIndexChanged handlers
 * so the reset is not written to the model.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    using com.rational.rose.dm.util.resources;
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
    using ModelElementConsts_Fields = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields;
    
    public class DeclarativeRI : GUIElement {
        private struct ControlPropertyConsts_Fields { public static readonly int LABEL_WIDTH = 74;
        public static readonly int LABEL_HEIGHT = 13;
        public static readonly int COMBOBOX_TAB_INDEX = 4;}
        /// <summary>
        /// THIS_ELEMENT_HEIGHT backs Height, and GROUPBOX_WIDTH_DELTA is the literal passed with
        /// the group box width key.
        /// </summary>
        private struct ElementConsts_Fields { public static readonly int THIS_ELEMENT_HEIGHT = 22;
        public static readonly int LABEL_OFFSET_Y = 4;
        public static readonly int COMBOBOX_OFFSET_X = 75;
        public static readonly int COMBOBOX_OFFSET_Y = 2;
        public static readonly int GROUPBOX_WIDTH_DELTA = 10;}
        
        /// <summary>
        /// Localized display names for the five rule codes. They stay null only until the static
        /// constructor runs, which happens before the first instance or static member access.
        /// </summary>
        public static string CASCADE_STRING = null;
        public static string SET_NULL_STRING = null;
        public static string RESTRICT_STRING = null;
        public static string NO_ACTION_STRING = null;
        public static string SET_DEFAULT_STRING = null;

        /// <summary>
        /// Runs once for the type, so these strings keep the values loaded at that moment for every
        /// later instance.
        /// </summary>
        static DeclarativeRI() {
            ResourceLoader theLoader = GUIResources.queryGUIResources().queryResourceLoader();

            CASCADE_STRING = theLoader.queryString(LocalizedResourcesConsts_Fields.RI_CASCADE);
            SET_NULL_STRING = theLoader.queryString(LocalizedResourcesConsts_Fields.RI_SET_NULL);
            RESTRICT_STRING = theLoader.queryString(LocalizedResourcesConsts_Fields.RI_RESTRICT);
            NO_ACTION_STRING = theLoader.queryString(LocalizedResourcesConsts_Fields.RI_NO_ACTION);
            SET_DEFAULT_STRING = theLoader.queryString(LocalizedResourcesConsts_Fields.RI_SET_DEFAULT);
        }

        
        private System.Drawing.Point m_elementPosition;
        private System.Windows.Forms.GroupBox m_groupBox;
        private System.Collections.ArrayList m_components;
        private IRelationshipInteraction m_interactor;
        private System.Windows.Forms.Label m_parentUpdateLabel;
        private System.Windows.Forms.Label m_parentDeleteLabel;
        private System.Windows.Forms.ComboBox m_parentUpdateComboBox;
        private System.Windows.Forms.ComboBox m_parentDeleteComboBox;
        /// <summary>
        /// The exact delegate instances subscribed in the constructor, kept so load and
        /// clearControls can unsubscribe and resubscribe the same handlers.
        /// </summary>
        private System.EventHandler m_onParentUpdateChangedHandler;
        private System.EventHandler m_onParentDeleteChangedHandler;
        
        public virtual int Height
        {
            get
            {
                // A fixed value from ElementConsts_Fields, independent of the group box's 80-pixel
                // literal height.
                return ElementConsts_Fields.THIS_ELEMENT_HEIGHT;
            }
        }
        
        public DeclarativeRI(System.Windows.Forms.TabPage theTabPage, System.Drawing.Point elementPosition) {
            ResourceLoader theLoader = GUIResources.queryGUIResources().queryResourceLoader();
            m_elementPosition = elementPosition;
            m_parentDeleteLabel = new System.Windows.Forms.Label();
            m_parentDeleteComboBox = new System.Windows.Forms.ComboBox();
            m_components = new System.Collections.ArrayList(10);
            m_parentUpdateLabel = new System.Windows.Forms.Label();
            m_parentUpdateComboBox = new System.Windows.Forms.ComboBox();
            m_groupBox = new System.Windows.Forms.GroupBox();
            
            // parentUpdateLabel
            m_parentUpdateLabel.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_LABEL_LOC_X, 9), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_LABEL_LOC_Y, 24));
            m_parentUpdateLabel.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_LABEL_SIZE_X, 73), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_LABEL_SIZE_Y, 13));
            m_parentUpdateLabel.TabStop = false;
            m_parentUpdateLabel.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.PARENT_UPDATE_LABEL_TEXT);
            m_parentUpdateLabel.AutoSize = true;
            m_components.Add(m_parentUpdateLabel);
            
            // parentUpdateComboBox
            m_parentUpdateComboBox.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_CBOX_LOC_X, 84), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_CBOX_LOC_Y, 22));
            m_parentUpdateComboBox.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_CBOX_SIZE_X, 216), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_UPDATE_CBOX_SIZE_Y, 21));
            m_parentUpdateComboBox.TabIndex = 1;
            // The DropDownList style makes the box non-editable, so Text is always one of the
            // listed items or empty when nothing is selected; the string comparisons in the
            // handlers depend on this.
            m_parentUpdateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The assignment expression stores the delegate in the field and subscribes it in one
            // step.
            m_parentUpdateComboBox.SelectedIndexChanged += m_onParentUpdateChangedHandler = new System.EventHandler(onParentUpdateChanged);
            m_components.Add(m_parentUpdateComboBox);
            
            // parentDeleteLabel
            m_parentDeleteLabel.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_LABEL_LOC_X, 9), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_LABEL_LOC_Y, 52));
            m_parentDeleteLabel.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_LABEL_SIZE_X, 73), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_LABEL_SIZE_Y, 13));
            m_parentDeleteLabel.TabStop = false;
            m_parentDeleteLabel.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.PARENT_DELETE_LABEL_TEXT);
            m_parentDeleteLabel.AutoSize = true;
            m_components.Add(m_parentDeleteLabel);
            
            // parentDeleteComboBox
            m_parentDeleteComboBox.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_CBOX_LOC_X, 84), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_CBOX_LOC_Y, 48));
            m_parentDeleteComboBox.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_CBOX_SIZE_X, 216), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_DELETE_CBOX_SIZE_Y, 21));
            m_parentDeleteComboBox.TabIndex = 3;
            m_parentDeleteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_parentDeleteComboBox.SelectedIndexChanged += m_onParentDeleteChangedHandler =  new System.EventHandler(onParentDeleteChanged);
            m_components.Add(m_parentDeleteComboBox);
            
            // groupBox
            m_groupBox.Location = new System.Drawing.Point(m_elementPosition.X, m_elementPosition.Y);
            // With a 400-pixel tab page and a delta of 10 the group box is 390 wide; 80 is the
            // literal paired with its height key.
            m_groupBox.Size = new System.Drawing.Size(theTabPage.Width - theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_GRPBOX_WIDTH_DELTA, ElementConsts_Fields.GROUPBOX_WIDTH_DELTA), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_DECLRI_GRPBOX_HEIGHT, 80));
            m_groupBox.TabStop = false;
            m_groupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_components.Add(m_groupBox);
            
            m_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                    m_parentDeleteLabel,
                    m_parentDeleteComboBox,
                    m_parentUpdateLabel,
                    m_parentUpdateComboBox});
            theTabPage.Controls.Add(m_groupBox);
        }
        
        public override void enableControls(bool enable, bool readOnlyModel)
        {
            // readOnlyModel overrides enable: both combo boxes are disabled and greyed whatever
            // enable says, and the labels keep their current Enabled state.
            if (readOnlyModel)
            {
                m_parentDeleteComboBox.Enabled = false;
                m_parentDeleteComboBox.BackColor = System.Drawing.SystemColors.Control;
                m_parentUpdateComboBox.Enabled = false;
                m_parentUpdateComboBox.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                // Otherwise labels and combo boxes follow enable, and the back colour shows the
                // editable state.
                m_parentDeleteLabel.Enabled = enable;
                m_parentDeleteComboBox.Enabled = enable;
                m_parentDeleteComboBox.BackColor = enable ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
                m_parentUpdateLabel.Enabled = enable;
                m_parentUpdateComboBox.Enabled = enable;
                m_parentUpdateComboBox.BackColor = enable ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
            }
        }
        
        public override void clearControls()
        {
            // temporarily remove the onChanged handlers.  When the control is cleared, the
            // handlers should not be called because we do not want to set the related item
            // in the rose model to match the empty combo box
           m_parentUpdateComboBox.SelectedIndexChanged -= m_onParentUpdateChangedHandler;
           m_parentDeleteComboBox.SelectedIndexChanged -= m_onParentDeleteChangedHandler;

           m_parentUpdateComboBox.SelectedIndex = -1;
           m_parentDeleteComboBox.SelectedIndex = -1;
           // restore the handlers
           m_parentUpdateComboBox.SelectedIndexChanged += m_onParentUpdateChangedHandler;
           m_parentDeleteComboBox.SelectedIndexChanged += m_onParentDeleteChangedHandler;
        }
        
        public override void load(IInteraction interactor)
        {
            String initValue;
            m_interactor = (IRelationshipInteraction) interactor;
            // The interactor is assigned before the items are cleared and the index is set. Setting
            // the index raises the change handlers, which write through m_interactor.
            m_parentUpdateComboBox.SelectedIndexChanged -= m_onParentUpdateChangedHandler;
            m_parentDeleteComboBox.SelectedIndexChanged -= m_onParentDeleteChangedHandler;
            // Emptying the lists can reset the selection, so the handlers are detached first and
            // such a reset cannot store a rule read from an empty selection.
            m_parentUpdateComboBox.Items.Clear();
            m_parentDeleteComboBox.Items.Clear();
            // The handlers are reattached before the current rule is selected, so the selection
            // made at the end of load does pass through them.
            m_parentUpdateComboBox.SelectedIndexChanged += m_onParentUpdateChangedHandler;
            m_parentDeleteComboBox.SelectedIndexChanged += m_onParentDeleteChangedHandler;
            
            // Only the rules the interactor offers are listed, in iterator order; hasMore and next
            // walk each iterator once.
            IRIRuleIterator iterator = m_interactor.DRIParentUpdateRules;
            
            while(iterator.hasMore()){
                // A code that ruleToString does not recognise adds an empty entry.
                m_parentUpdateComboBox.Items.Add(ruleToString(iterator.next()));
            }
            
            iterator = m_interactor.DRIParentDeleteRules;
            while(iterator.hasMore()){
                m_parentDeleteComboBox.Items.Add(ruleToString(iterator.next()));
            }
            
            // Maps the stored update rule code to its display string; for example RI_CASCADE gives
            // CASCADE_STRING, which is then looked up among the items just added.
            switch(m_interactor.ParentUpdateRule){
                case ModelElementConsts_Fields.RI_CASCADE:        
                    initValue = CASCADE_STRING;
                    break;
                case ModelElementConsts_Fields.RI_NO_ACTION:
                    initValue = NO_ACTION_STRING;
                    break;
                case ModelElementConsts_Fields.RI_RESTRICT:
                    initValue = RESTRICT_STRING;
                    break;
                case ModelElementConsts_Fields.RI_SET_NULL:
                    initValue = SET_NULL_STRING;
                    break;
                case ModelElementConsts_Fields.RI_SET_DEFAULT:
                    initValue = SET_DEFAULT_STRING;
                    break;
                default:
                    initValue = "";
                    break;
            }
            // FindStringExact returns -1 when the string is not among the items, for example a
            // stored rule the iterator did not offer, and that clears the selection. When a
            // different index is found, onParentUpdateChanged runs, stores the same rule back and
            // calls onDataChange.
            m_parentUpdateComboBox.SelectedIndex = m_parentUpdateComboBox.FindStringExact(initValue);
            if(null != m_parentDeleteComboBox){
                // Same mapping for the delete rule, reusing initValue.
                switch(m_interactor.ParentDeleteRule){
                    case ModelElementConsts_Fields.RI_CASCADE:        
                        initValue = CASCADE_STRING;
                        break;
                    case ModelElementConsts_Fields.RI_NO_ACTION:
                        initValue = NO_ACTION_STRING;
                        break;
                    case ModelElementConsts_Fields.RI_RESTRICT:
                        initValue = RESTRICT_STRING;
                        break;
                    case ModelElementConsts_Fields.RI_SET_NULL:
                        initValue = SET_NULL_STRING;
                        break;
                    case ModelElementConsts_Fields.RI_SET_DEFAULT:
                        initValue = SET_DEFAULT_STRING;
                        break;
                    default:
                        initValue = "";
                        break;
                }
                // Selecting here follows the same path through onParentDeleteChanged as the update
                // box above.
                m_parentDeleteComboBox.SelectedIndex = m_parentDeleteComboBox.FindStringExact(initValue);
            }
        }
        
        ~DeclarativeRI()
        {
            m_interactor = null;
        }
        
        private void onParentDeleteChanged(object source, System.EventArgs event_Renamed)
        {
            int value_Renamed;
            // For a DropDownList box this is the selected item's text, or empty when nothing is
            // selected.
            String strValue = m_parentDeleteComboBox.Text;
            
            // The first matching string decides the code; for example picking SET_NULL_STRING
            // stores RI_SET_NULL, and any unmatched text, including empty, is stored as
            // RI_NO_ACTION.
            if(strValue.CompareTo(CASCADE_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_CASCADE;
            else if(strValue.CompareTo(SET_NULL_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_SET_NULL;
            else if(strValue.CompareTo(RESTRICT_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_RESTRICT;
            else if(strValue.CompareTo(NO_ACTION_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_NO_ACTION;
            else if(strValue.CompareTo(SET_DEFAULT_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_SET_DEFAULT;
            else
                value_Renamed = ModelElementConsts_Fields.RI_NO_ACTION;
                
            // The rule is stored first and then onDataChange is signalled, the same order as the
            // other handlers.
            m_interactor.ParentDeleteRule = value_Renamed;
            onDataChange(source, event_Renamed);
        }
        
        private void onParentUpdateChanged(object source, System.EventArgs event_Renamed)
        {
            int value_Renamed;
            String strValue = m_parentUpdateComboBox.Text;
            
            // Same string-to-code chain as onParentDeleteChanged, with unmatched text again
            // falling back to RI_NO_ACTION.
            if(strValue.CompareTo(CASCADE_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_CASCADE;
            else if(strValue.CompareTo(SET_NULL_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_SET_NULL;
            else if(strValue.CompareTo(RESTRICT_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_RESTRICT;
            else if(strValue.CompareTo(NO_ACTION_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_NO_ACTION;
            else if(strValue.CompareTo(SET_DEFAULT_STRING) == 0)
                value_Renamed = ModelElementConsts_Fields.RI_SET_DEFAULT;
            else
                value_Renamed = ModelElementConsts_Fields.RI_NO_ACTION;
                
            m_interactor.ParentUpdateRule = value_Renamed;
            
            onDataChange(source, event_Renamed);
        }
        
        /// <summary>
        /// The inverse of the handlers' chain: each of the five codes yields its static string, and
        /// any other code yields an empty string.
        /// </summary>
        private String ruleToString(int rule)
        {
            String strValue = "";
             if(ModelElementConsts_Fields.RI_CASCADE == rule)
                strValue = CASCADE_STRING;
            else if(rule == ModelElementConsts_Fields.RI_NO_ACTION)
                strValue = NO_ACTION_STRING;
            else if(ModelElementConsts_Fields.RI_RESTRICT == rule)
                strValue = RESTRICT_STRING;
            else if(ModelElementConsts_Fields.RI_SET_DEFAULT == rule)
                strValue = SET_DEFAULT_STRING;
            else if(ModelElementConsts_Fields.RI_SET_NULL == rule)
                strValue = SET_NULL_STRING;
                
            return strValue;
        }
    }
}
