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
    /// This class is specifically for the Default Value.
    /// It offers the valid default values of the parameter's data type.
    /// </summary>
    public class DefaultValueComboBox : GenericComboBox
    {
        private System.Windows.Forms.Control m_control;
        private System.Windows.Forms.Label m_label;
        private System.Windows.Forms.ComboBox m_comboBox;
        private System.EventHandler m_defaultValueChangedHandler;
        private IParameterInteraction m_interactor;

        /// <summary>
        /// constructor for setting up the default value
        ///</summary>
        /// <param name="theControl">the control on which to load the components</param>
        /// <param name="elementPosition">the X and Y coordinates for the element setup</param>
        /// <param name="defaultValueChangedHandler">the default value changed callback</param>
        public DefaultValueComboBox(Control theControl, Point elementPosition, EventHandler defaultValueChangedHandler, int labelWidth, int labelHeight, int labelTabIndex, System.String labelText, bool islabelAutoSized, int comboBoxWidth, int comboBoxHeight, int comboBoxTabIndex, int labelComboBoxSpace, bool isTabStop) : base(theControl, elementPosition, defaultValueChangedHandler, labelWidth, labelHeight, labelTabIndex, labelText, islabelAutoSized, comboBoxWidth, comboBoxHeight, comboBoxTabIndex, labelComboBoxSpace, isTabStop)
        {
            // fetch and set the instance variables
            m_control = base.m_control;
            // The subclass keeps its own copies of the base controls; both refer to the same
            // objects.
            m_label = base.m_label;
            m_comboBox = base.m_comboBox;
            m_defaultValueChangedHandler = base.m_comboBoxItemChangedHandler;

            // set the leave event handler for the combo box
            m_comboBox.Leave += m_defaultValueChangedHandler = new EventHandler(this.onDefaultValueChanged);

            // add the controls to the tab page
            m_control.Controls.Add(m_label);
            // The base constructor does not add the controls, so this element adds them itself.
            m_control.Controls.Add(m_comboBox);
        }

        /// <summary>
        /// Sets up the initialization
        /// </summary>
        public override void init()
        {
            // set the anchoring
            m_label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_comboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        }

        /// <summary>
        /// method for loading the data for editing
        ///</summary>
        ///<param name="interactor">the current parameter interactor</param>
        public override void load(IInteraction interactor)
        {
            // get the interactor
            m_interactor = (IParameterInteraction) interactor;

            // clear the combo box items
            m_comboBox.Items.Clear();

            // get the data type from the interactor and load all the valid default value items
            IDataTypeInteraction dataInteractor = m_interactor.DataTypeInteraction;
            // The choices depend on the parameter's current data type, so load must run again
            // after the type changes.
            IDefaultValueTypeIterator typeIterator = dataInteractor.queryDefaultValueTypes();

            // loop through the valid ones and add to our default value list
            while (typeIterator.hasMore() == true)
            {
                m_comboBox.Items.Add(typeIterator.next());
            }

            // set the selected default value item in the combo box
            m_comboBox.Text = m_interactor.DefaultValue;

            // see if the selected parameter interactor is changeable
            if (m_interactor.queryIsDefaultValueChangeable() == true)
                enableControls(dataInteractor.queryCanBeDefaulted(), false);
            else
                enableControls(false, false);
        }

        /// <summary>
        /// method for changing the default value
        ///</summary>
        ///<param name="source">the source of the message</param>
        ///<param name="eve">the event message</param>
        private void onDefaultValueChanged(System.Object source, System.EventArgs eve)
        {
            // set the default value
            m_interactor.DefaultValue = m_comboBox.Text;
            // message to the user that the document is now dirty
            onDataChange();
        }
    }
}
