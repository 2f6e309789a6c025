/*
 * Shows the name of the relationship's child element in a read-only text box, with a localized
 * label. Both controls sit directly on the tab page rather than in a group box. The constructor
 * lays them out, and load fills the text box from the interactor's child name. No handler is
 * attached, so this element never writes back to the model.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    using com.rational.rose.dm.util.resources;
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    
    class ChildTable : GUIElement {

        /// <summary>
        /// The only control kept after construction, because load has to update its text.
        /// </summary>
        private System.Windows.Forms.TextBox m_edit;
        
        public ChildTable(System.Windows.Forms.TabPage theTabPage) {
            System.Windows.Forms.Label childLabel = new System.Windows.Forms.Label();
            m_edit = new TextBox();
            ResourceLoader theLoader = GUIResources.queryGUIResources().queryResourceLoader();
            // childLabel
            childLabel.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_LABEL_LOC_X, 5), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_LABEL_LOC_Y, 7));
            // Size and location come from loader keys, each paired with a literal, for example 86
            // by 13 for the label.
            childLabel.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_LABEL_SIZE_X, 86), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_LABEL_SIZE_Y, 13));
            childLabel.TabIndex = 1;
            childLabel.TabStop = false;
            childLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.CHILD_TABLE_LABEL_TEXT);
            childLabel.AutoSize = true;
            // childEdit
            m_edit.Location = new System.Drawing.Point(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_EDIT_LOC_X, 92), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_EDIT_LOC_Y, 5));
            m_edit.Size = new System.Drawing.Size(theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_EDIT_SIZE_X, 103), theLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_CHILDTABLE_EDIT_SIZE_Y, 20));
            m_edit.TabIndex = 2;
            // TabStop off and ReadOnly on keep keyboard focus and edits away, and the Control back
            // colour shows that the box cannot be edited.
            m_edit.TabStop = false;
            m_edit.BackColor = System.Drawing.SystemColors.Control;
            m_edit.ReadOnly = true;
            // The Right anchor lets the box widen with the tab page while its left edge stays at
            // the loaded X position.
            m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            theTabPage.Controls.Add(childLabel);
            theTabPage.Controls.Add(m_edit);
        }
        
        public override void load(IInteraction interactor)
        {
            // The cast requires an IRelationshipInteraction. Each call simply overwrites the shown
            // name with getChild().Name.
            m_edit.Text = ((IRelationshipInteraction)interactor).getChild().Name;
        }
    }
}
