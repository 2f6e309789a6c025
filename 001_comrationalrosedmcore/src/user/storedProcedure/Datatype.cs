using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.storedProcedure
{
    /// <summary>
    /// The data type label and combo box element.
    /// </summary>
    public class Datatype : GUIElement 
    {
        private Label m_dataTypeLabel;
        private ComboBox m_dataTypeComboBox;
        private EventHandler m_typeChangedHandler;
        private ITypeInformationInteraction m_interactor;
        private EventHandler m_dataTypeChangedHandler;
        private ArrayList m_dependentElements;

        /// <summary>
        /// The ComboBox associated to this component
        /// </summary>
        /// <value> The ComboBox associated to this component </value>
        public virtual ComboBox ComboBox
        {
            get
            {
                return m_dataTypeComboBox;
            }
        }
        /// <summary>
        /// constant values for the CDataTypeItem
        /// </summary>
        private struct Constants
        {
            public static readonly int LABEL_LEFT_COORDINATE = 5;
            public static readonly int LABEL_TOP_COORDINATE = 5;
            public static readonly int LABEL_COMBOBOX_SPACE = 1;
            public static readonly int LABEL_WIDTH = 37;
            public static readonly int LABEL_HEIGHT = 13;
            /// <summary>
            /// The combo box starts just right of the label: 5 + 37 + 1 = 43.
            /// </summary>
            public static readonly int COMBOBOX_LEFT_COORDINATE = Constants.LABEL_LEFT_COORDINATE + Constants.LABEL_WIDTH + Constants.LABEL_COMBOBOX_SPACE;
            /// <summary>
            /// Sits two pixels above the label top so the taller combo box lines up with the label
            /// text.
            /// </summary>
            public static readonly int COMBOBOX_TOP_COORDINATE = Constants.LABEL_TOP_COORDINATE - 2;
            public static readonly int COMBOBOX_WIDTH = 193;
            /// <summary>
            /// The combo box is four pixels taller than the label: 13 + 4 = 17.
            /// </summary>
            public static readonly int COMBOBOX_HEIGHT = Constants.LABEL_HEIGHT + 4;
            public static readonly int LABEL_TAB_INDEX = 11;
            public static readonly int COMBOBOX_TAB_INDEX = 12;
        }
		
        /// <summary>
        /// This class is used to interface with the CDataType items
        /// </summary>
        private class ComboBoxItem
        {
            private void  InitBlock(Datatype enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            /// <summary>
            /// the datatype interactor
            /// </summary>
            public virtual IDataTypeInteraction IDataTypeInteraction
            {
                get
                {
                    // Returns null when the item was built without an interactor.
                    IDataTypeInteraction anInteractor = null;
                    if (m_interactor != null)
                        anInteractor = m_interactor;
                    return anInteractor;
                }
				
            }
            /// <summary>
            /// Gets the outer instance.
            /// </summary>
            public Datatype Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
				
            }
            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="enclosingInstance">the enclosing data type element</param>
            /// <param name="interactor">the datatype interactor</param>
            public ComboBoxItem(Datatype enclosingInstance, IDataTypeInteraction interactor)
            {
                InitBlock(enclosingInstance);
                m_interactor = interactor;
            }

            /// <summary>
            /// overloaded method for sorting
            /// </summary>
            /// <returns>the datatype name</returns>
            public override string ToString()
            {
                //// allocate a string buffer
                System.Text.StringBuilder aName = new System.Text.StringBuilder("");
				
                // check if we have an interactor
                if (m_interactor != null)
                {
                    // append the type name
                    aName.Append(m_interactor.getName());
                }
                // return the name
                return aName.ToString();
            }
            private Datatype enclosingInstance;
            private IDataTypeInteraction m_interactor;
        }
        /// <summary>
        /// Builds the label and combo box, places them from resource sizes with fixed fallbacks,
        /// and adds both to the given control.
        /// </summary>
        public Datatype(Control theControl, EventHandler typeChangedHandler, Point elementPosition)
        {
            m_typeChangedHandler = typeChangedHandler;
            m_dataTypeLabel = new Label();
            m_dataTypeComboBox = new ComboBox();
            m_dependentElements = new ArrayList(10);
			
            com.rational.rose.dm.util.resources.ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
			
            // set the label and properties
            m_dataTypeLabel.Location = elementPosition;
            // Each resource lookup takes a fallback used when the resource loader has no value,
            // here 52 by 13.
            m_dataTypeLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_DATATYPE_LABEL_SIZE_X, 52), resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_DATATYPE_LABEL_SIZE_Y, 13));
            m_dataTypeLabel.TabStop = false;
            m_dataTypeLabel.TabIndex = 5;
            m_dataTypeLabel.Text = resources.queryString(LocalizedResourcesConsts_Fields.DATATYPE_LABEL_TEXT);
            m_dataTypeLabel.AutoSize = true;
			
            // set the combo box and properties
            m_dataTypeComboBox.Location = new Point(elementPosition.X + resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_DATATYPE_CBOX_LOC_X_OFFSET, 53), elementPosition.Y - resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_DATATYPE_CBOX_LOC_Y_OFFSET, 2));
            m_dataTypeComboBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_DATATYPE_CBOX_SIZE_X, 150), resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_DATATYPE_CBOX_SIZE_Y, 21));
            m_dataTypeComboBox.TabIndex = 6;
            // DropDownList keeps the text limited to the listed types, so the text written back in
            // onDataTypeChanged always names a listed type.
            m_dataTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are sorted by ComboBoxItem.ToString, so the list is in type name order and
            // FindStringExact matches on those names.
            m_dataTypeComboBox.Sorted = true;
            // The handler is kept in a field so that clearControls and load can detach and
            // reattach the same delegate.
            m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler = new EventHandler(this.onDataTypeChanged);
            // add the controls to the tab page
            theControl.Controls.Add(m_dataTypeLabel);
            theControl.Controls.Add(m_dataTypeComboBox);
        }
        /// <summary>
        /// Clears the control data
        /// </summary>
        public override void  clearControls()
        {
            // clear the component
            m_dataTypeComboBox.SelectedIndexChanged -= m_dataTypeChangedHandler;
            // With the handler detached, clearing the selection does not write an empty type to
            // the model.
            m_dataTypeComboBox.SelectedIndex = -1;
            m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler;
        }
        /// <summary>
        /// Enables the controls
        /// </summary>
        /// <param name="enable">true, if we should enable the components
        /// otherwise disable the components</param>
        public override void  enableControls(bool enable, bool readOnlyModel)
        {
            // A read-only model disables the combo box whatever enable says, and the label keeps
            // its current state.
            if (readOnlyModel == true)
            {
                // disable the combo box
                m_dataTypeComboBox.Enabled = false;
                // set the background to disabled
                m_dataTypeComboBox.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                // the label and combo box enabled stated
                m_dataTypeLabel.Enabled = enable;
                m_dataTypeComboBox.Enabled = enable;
				
                // check if we should enable them or not
                if (enable == true)
                    m_dataTypeComboBox.BackColor = System.Drawing.SystemColors.Window;
                else
                    m_dataTypeComboBox.BackColor = System.Drawing.SystemColors.Control;
            }
        }
        /// <summary>
        /// method for loading the control data
        /// </summary>
        public override void  load(IInteraction interactor)
        {
            // get the data
            m_interactor = (ITypeInformationInteraction) interactor;
			
            // clear the combo box items
            m_dataTypeComboBox.Items.Clear();
			
            // get all the datatypes
            IDataTypeIterator dataTypes = m_interactor.queryAvailableDataTypes();
			
            // loop through all of them
            while (dataTypes.hasMore())
            {
                // add the datatype item
                m_dataTypeComboBox.Items.Add(new ComboBoxItem(this, dataTypes.next()));
            }
			
            // set the selected data type
            // save the changed handler and disable the changed callback
            m_dataTypeComboBox.SelectedIndexChanged -= m_dataTypeChangedHandler;
            // The changed handler is detached here so that selecting the stored type does not
            // write it back to the model or mark the document changed.
            m_dataTypeComboBox.SelectedIndex = m_dataTypeComboBox.FindStringExact(m_interactor.DataType);
			
            // initiate callbacks to notify associations of datatype setting
            m_typeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
			
            // set the selected item AFTER the callback invocation, as the dropdown contents may change
            // in the callback
            m_dataTypeComboBox.SelectedIndex = m_dataTypeComboBox.FindStringExact(m_interactor.DataType);
			
            // restore the changed handler
            m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler;
            // Enabling comes after the handler is restored, so the element ends enabled only when
            // the model allows the data type to change.
            if (m_interactor.queryIsDataTypeChangeble() == true)
                enableControls(true, false);
            else
                enableControls(false, false);
        }
        // callback for when the type is changed
        private void  onDataTypeChanged(System.Object source, System.EventArgs event_Renamed)
        {
            // set the datatype
            m_interactor.DataType = m_dataTypeComboBox.Text;
            // align the buddies
            m_typeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
            // tell the user something has changed
            onDataChange();
        }
    }
}
