using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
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
    /// Summary description for CGenericComboBox.
    /// </summary>
    public class GenericComboBox : GUIElement, LocalizedResourcesConsts
    {
        protected internal Control m_control;
        protected internal Label m_label;
        protected internal ComboBox m_comboBox;
        protected internal EventHandler m_comboBoxItemChangedHandler;
        protected internal IInteraction m_interactor;

        /// <summary>
        /// Lays out the label at elementPosition and the combo box labelWidth + labelComboBoxSpace
        /// to its right, for example 10 + 37 + 1 = 48 for a label at X 10. The base class does not
        /// add the controls to the parent; subclasses do.
        /// </summary>
        public GenericComboBox(Control theControl, Point elementPosition, EventHandler comboBoxItemChangedHandler, int labelWidth, int labelHeight, int labelTabIndex, System.String labelText, bool isLabelAutoSized, int comboBoxWidth, int comboBoxHeight, int comboBoxTabIndex, int labelComboBoxSpace, bool isTabStop)
        {
            // set the tab page pointer variable
            m_control = theControl;
            m_label = new Label();
            m_comboBox = new ComboBox();
            m_comboBoxItemChangedHandler = comboBoxItemChangedHandler;

            com.rational.rose.dm.util.resources.ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

            ////////////////////////////////////////////////////////////////
            // set up the Label
            System.Drawing.Point labelPosition = elementPosition;
            // set the location
            m_label.Location = labelPosition;
            // set the size
            m_label.Size = new System.Drawing.Size(labelWidth, labelHeight);
            // set the text
            m_label.Text = labelText;
            // set the tab stop
            m_label.TabStop = isTabStop;
            // set the tab index
            m_label.TabIndex = labelTabIndex;
            //  automatically size it
            m_label.AutoSize = isLabelAutoSized;

            ////////////////////////////////////////////////////////////////
            // setup the Combo Box
            Point comboBoxPosition = new Point(labelPosition.X + labelWidth + labelComboBoxSpace, labelPosition.Y - resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GENCBOX_POS_Y_OFFSET, 2));

            // set the location
            m_comboBox.Location = comboBoxPosition;
            // set the size
            m_comboBox.Size = new System.Drawing.Size(comboBoxWidth, comboBoxHeight);
            // set the tab index
            m_comboBox.TabIndex = comboBoxTabIndex;
            // Sorted lists use each item's ToString, so the shown order need not match the order
            // the model returned.
            m_comboBox.Sorted = true;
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
            // clear the control; the subclasses that listen to SelectedIndexChanged keep the
            // handler they attached in m_comboBoxItemChangedHandler
            m_comboBox.SelectedIndexChanged -= m_comboBoxItemChangedHandler;
            // The handler is detached while clearing so an empty selection is not passed to the
            // model.
            m_comboBox.SelectedIndex = -1;
            // Text is cleared too, since an editable combo box can hold text that is not in its
            // items.
            m_comboBox.Text = "";
            m_comboBox.SelectedIndexChanged += m_comboBoxItemChangedHandler;
        }

        /// <summary>
        /// Enables the controls
        /// </summary>
        /// <param name="enable">true, if we should enable the components
        /// otherwise disable the components</param>
        public override void enableControls(bool enable, bool readOnlyModel)
        {
            // A read-only model disables only the combo box; the label is left as it is.
            if (readOnlyModel == true)
            {
                // disable the text field
                m_comboBox.Enabled = false;
                // set the background to disabled
                m_comboBox.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                // the label and combo box enabled stated
                m_label.Enabled = enable;
                m_comboBox.Enabled = enable;

                // check if we should enable them or not
                if (enable == true)
                    m_comboBox.BackColor = System.Drawing.SystemColors.Window;
                else
                    m_comboBox.BackColor = System.Drawing.SystemColors.Control;
            }
        }
    }
}
