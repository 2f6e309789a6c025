/*
 * Places a label and a read-only text box at fixed positions on the page it is given, and on load
 * shows the name of the relationship's parent table there. Nothing is written back to the
 * relationship.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship {
    using System.Windows.Forms;
    using com.rational.rose.dm.util.resources;
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;

    /// <summary>
    /// Read-only name of the relationship's parent table, below the child table on the migrated
    /// keys page.
    /// </summary>
    class ParentTable : GUIElement {
        /// <summary>
        /// Pixel positions on the page; the box starts at x 92, the same column as the parent
        /// constraint list.
        /// </summary>
        private struct ElementConsts_Fields {
            public const int LABEL_LOC_X = 5;
            public const int LABEL_LOC_Y = 33;
            public const int EDIT_LOC_X = 92;
            public const int EDIT_LOC_Y = 31;
            public const int EDIT_SIZE_X = 103;
            public const int EDIT_SIZE_Y = 20;
        }

        private TextBox m_edit;

        public ParentTable(TabPage theTabPage) {
            Label parentLabel = new Label();
            m_edit = new TextBox();
            ResourceLoader theLoader = GUIResources.queryGUIResources().queryResourceLoader();
            parentLabel.Location = new System.Drawing.Point(ElementConsts_Fields.LABEL_LOC_X, ElementConsts_Fields.LABEL_LOC_Y);
            parentLabel.TabIndex = 3;
            parentLabel.TabStop = false;
            parentLabel.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.PARENT_TABLE_LABEL_TEXT);
            parentLabel.AutoSize = true;
            m_edit.Location = new System.Drawing.Point(ElementConsts_Fields.EDIT_LOC_X, ElementConsts_Fields.EDIT_LOC_Y);
            m_edit.Size = new System.Drawing.Size(ElementConsts_Fields.EDIT_SIZE_X, ElementConsts_Fields.EDIT_SIZE_Y);
            m_edit.TabIndex = 4;
            // The box is out of the tab order, read-only and drawn in the dialog background
            // colour, so it reads as a display field the user can't edit.
            m_edit.TabStop = false;
            m_edit.BackColor = System.Drawing.SystemColors.Control;
            m_edit.ReadOnly = true;
            // Anchored right, so it widens with the page beyond its initial 103 pixels.
            m_edit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            theTabPage.Controls.Add(parentLabel);
            theTabPage.Controls.Add(m_edit);
        }

        public override void load(IInteraction interactor)
        {
            // The interaction must be an IRelationshipInteraction; any other type makes the cast
            // throw InvalidCastException.
            m_edit.Text = ((IRelationshipInteraction)interactor).getParent().Name;
        }
    }
}
