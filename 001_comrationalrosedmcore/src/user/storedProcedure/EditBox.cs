using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.storedProcedure
{
    /// <summary>
    /// Summary description for CEditBox.
    /// </summary>
    public class EditBox : GUIElement, LocalizedResourcesConsts
    {
        protected internal Control m_control;
        protected internal Label m_label;
        protected internal TextBox m_edit;
        protected internal Point m_labelPosition;
        protected internal Point m_editPosition;
        protected internal EventHandler m_eventHandler;
        private int m_editHeight;
        protected internal IInteraction m_interactor;

        /// <summary>
        /// Height of the edit box as the constructor sized it.
        /// </summary>
        protected internal virtual int Height
        {
            get
            {
                return m_editHeight;
            }
        }

        /// <summary>
        /// Builds the label and the edit box beside it, labelEditSpace pixels to the right of the
        /// label; the subclasses add both to the control.
        /// </summary>
        public EditBox(Control theControl, Point elementPosition, int labelWidth, int labelHeight, int labelTabIndex, System.String labelText, bool islabelAutoSized, int editWidth, int editHeight, int editTabIndex, int labelEditSpace, bool isTabStop)
        {
            m_control = theControl;
            m_label = new Label();
            m_edit = new TextBox();
            m_editHeight = editHeight;

            m_labelPosition = elementPosition;
            m_label.Location = m_labelPosition;
            m_label.Size = new System.Drawing.Size(labelWidth, labelHeight);
            m_label.Text = labelText;
            m_label.TabStop = isTabStop;
            m_label.TabIndex = labelTabIndex;
            m_label.AutoSize = islabelAutoSized;

            m_editPosition = new Point(elementPosition.X + labelWidth + labelEditSpace, elementPosition.Y);
            m_edit.Location = m_editPosition;
            m_edit.Size = new System.Drawing.Size(editWidth, editHeight);
            m_edit.TabIndex = editTabIndex;
        }
        /// <summary>
        /// method for loading data
        ///</summary>
        ///<param name="interactor">the current parameter interactor</param>
        public override void load(IInteraction interactor)
        {
        }

        /// <summary>
        /// Clears the control data
        /// </summary>
        public override void clearControls()
        {
            // clear the control
            m_edit.Text = "";
        }

        /// <summary>
        /// Enables the controls
        /// </summary>
        /// <param name="enable">true, if we should enable the components
        /// otherwise disable the components</param>
        public override void enableControls(bool enable, bool readOnlyModel)
        {
            // A read-only model disables only the edit box and leaves the label as it is.
            if (readOnlyModel == true)
            {
                // disable the text field
                m_edit.Enabled = false;
                // set the background to disabled
                m_edit.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                // the label and edit enabled stated
                m_label.Enabled = enable;
                m_edit.Enabled = enable;

                // check if we should enable them or not
                if (enable == true)
                    m_edit.BackColor = System.Drawing.SystemColors.Window;
                else
                    m_edit.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Releases the interactor reference when the element is collected.
        /// </summary>
        ~EditBox()
        {
            m_interactor = null;
        }
    }
}
