/*
 * Builds a label and a drop-down list on the page it is given, and keeps the constraint objects in
 * a list parallel to the names shown, so a selected index leads straight back to its constraint.
 * load must run first: it stores the relationship interaction that selection changes write to,
 * refills both lists and reports the current constraint. After that, each pick the user makes sets
 * the relationship's parent constraint, reports a data change and passes the pick to the handler
 * the page supplied.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship {
    using System;
    using System.Windows.Forms;
    using com.rational.rose.dm.util.resources;
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.core.user.table;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

    /// <summary>
    /// The parent table's key constraint the relationship migrates, chosen among the parent's
    /// primary and unique constraints. A new choice is set on the relationship and reported with
    /// a KeyConstraintChangeEvent so the migrated column list follows it.
    /// </summary>
    class ParentConstraint : GUIElement {
        /// <summary>
        /// Layout in pixels; the list's width follows the page, e.g. a page 400 wide gives a list
        /// 400 - 100 = 300 wide.
        /// </summary>
        private struct ElementConsts_Fields {
            public const int LABEL_LOC_X = 5;
            public const int LABEL_LOC_Y = 59;
            public const int COMBOBOX_LOC_X = 92;
            public const int COMBOBOX_LOC_Y = 56;
            public const int COMBOBOX_WIDTH_DELTA = 100;
            public const int COMBOBOX_HEIGHT = 21;
        }

        private ComboBox m_comboBox;
        private IRelationshipInteraction m_interactor;
        /// <summary>
        /// Entry i holds the constraint whose name is item i of the combo box; load clears and
        /// refills both together so the indexes stay aligned.
        /// </summary>
        private System.Collections.ArrayList m_constraints;
        private EventHandler m_constraintChangedHandler;
        /// <summary>
        /// Kept so that load can detach and re-attach the same handler around its refill.
        /// </summary>
        private EventHandler m_onSelectionChangedHandler;

        public ParentConstraint(TabPage theTabPage, EventHandler constraintChangedHandler) {
            m_constraintChangedHandler = constraintChangedHandler;
            m_constraints = new System.Collections.ArrayList();
            Label constraintLabel = new Label();
            m_comboBox = new ComboBox();
            ResourceLoader theLoader = GUIResources.queryGUIResources().queryResourceLoader();
            constraintLabel.Location = new System.Drawing.Point(ElementConsts_Fields.LABEL_LOC_X, ElementConsts_Fields.LABEL_LOC_Y);
            constraintLabel.TabIndex = 5;
            constraintLabel.TabStop = false;
            constraintLabel.Text = theLoader.queryString(LocalizedResourcesConsts_Fields.PARENT_CONSTRAINT_LABEL_TEXT);
            constraintLabel.AutoSize = true;
            m_comboBox.Location = new System.Drawing.Point(ElementConsts_Fields.COMBOBOX_LOC_X, ElementConsts_Fields.COMBOBOX_LOC_Y);
            m_comboBox.Size = new System.Drawing.Size(theTabPage.Width - ElementConsts_Fields.COMBOBOX_WIDTH_DELTA, ElementConsts_Fields.COMBOBOX_HEIGHT);
            m_comboBox.TabIndex = 6;
            // Text can't be typed in, so any non-negative index points into m_constraints.
            m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler = new EventHandler(onSelectionChanged);
            theTabPage.Controls.Add(constraintLabel);
            theTabPage.Controls.Add(m_comboBox);
        }

        public override void enableControls(bool enable, bool readOnlyModel)
        {
            m_comboBox.Enabled = enable && !readOnlyModel;
        }

        /// <summary>
        /// Lists the parent's key constraints and selects the one the relationship migrates; the
        /// change handler is off meanwhile, so loading changes nothing on the relationship.
        /// </summary>
        public override void load(IInteraction interactor)
        {
            m_interactor = (IRelationshipInteraction) interactor;
            m_comboBox.SelectedIndexChanged -= m_onSelectionChangedHandler;
            m_comboBox.Items.Clear();
            m_constraints.Clear();
            // Null when the relationship has no parent constraint; then nothing matches and the
            // list shows no selection.
            IKeyConstraintInteraction current = m_interactor.hasParentConstraint() ? m_interactor.ParentConstraint : null;
            int selected = -1;
            IKeyConstraintIterator constraints = m_interactor.UniqueConstraints;
            while (constraints.hasMore())
            {
                IKeyConstraintInteraction constraint = constraints.next();
                if (current != null && constraint.getName() == current.getName())
                    selected = m_constraints.Count;
                m_constraints.Add(constraint);
                m_comboBox.Items.Add(constraint.getName());
            }
            m_comboBox.SelectedIndex = selected;
            m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler;
            // Sent even when current is null, so listeners are reset to no constraint.
            m_constraintChangedHandler(this, new KeyConstraintChangeEvent(current));
        }

        private void onSelectionChanged(object source, EventArgs event_Renamed)
        {
            // An index of -1 comes with an empty or cleared selection and leaves the relationship
            // unchanged.
            if (m_comboBox.SelectedIndex < 0)
                return;
            IKeyConstraintInteraction constraint = (IKeyConstraintInteraction) m_constraints[m_comboBox.SelectedIndex];
            // The relationship is updated before the handler runs, so listeners read the new
            // constraint.
            m_interactor.ParentConstraint = constraint;
            onDataChange();
            m_constraintChangedHandler(this, new KeyConstraintChangeEvent(constraint));
        }
    }
}
