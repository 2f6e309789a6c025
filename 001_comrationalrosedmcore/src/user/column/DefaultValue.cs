/*
 * Shows a column's default value as a label and an editable, sorted combo box, placed from a given
 * point with sizes read through the resource loader. load casts the interaction to a column
 * interaction, fills the combo with the data type's default value types, shows the column's
 * current default and then decides whether the combo is enabled. Every text change calls
 * onDataChange at once. The typed value is written to the model only when the combo loses focus.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction.adapters;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.column
{
	public class DefaultValue:GUIElement
	{
		private Label m_defaultValueLabel;
		private ComboBox m_defaultValueComboBox;
		private IColumnInteraction m_interactor;
		private EventHandler m_defaultValueChangedHandler;
		
		public DefaultValue(Control theControl, Point elementPosition)
		{
			this.m_defaultValueLabel = new System.Windows.Forms.Label();
			this.m_defaultValueComboBox = new System.Windows.Forms.ComboBox();
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			this.m_defaultValueLabel.Location = elementPosition;
			// Each queryInteger call pairs a resource key with a literal, here 75 wide by 13 high.
			this.m_defaultValueLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFAULT_VALUE_LABEL_WIDTH, 75), resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFAULT_VALUE_LABEL_HEIGHT, 13));
			this.m_defaultValueLabel.TabStop = false;
			this.m_defaultValueLabel.TabIndex = 25;
			this.m_defaultValueLabel.Text = resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.DEFAULT_VALUE_LABEL_TEXT);
			this.m_defaultValueLabel.AutoSize = true;
			// The combo sits to the right of the label and a little higher. With the literals and
			// a position of (10, 50), it lands at (10 + 76, 50 - 3) = (86, 47).
			this.m_defaultValueComboBox.Location = new System.Drawing.Point(elementPosition.X + resourceLoader
				.queryInteger(LocalizedResourcesConsts_Fields.
				COLUMN_DEFAULT_VALUE_COMBO_BOX_LOC_X_OFFSET, 76), elementPosition.Y - resourceLoader
				.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DEFAULT_VALUE_COMBO_BOX_LOC_Y_OFFSET, 3));
			this.m_defaultValueComboBox.Size = new System.Drawing.Size(resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DEFAULT_VALUE_COMBO_BOX_WIDTH, 160), resourceLoader
				.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DEFAULT_VALUE_COMBO_BOX_HEIGHT, 21));
			// Sorted lists the items alphabetically, whatever order the iterator yields them in.
			this.m_defaultValueComboBox.Sorted = true;
			this.m_defaultValueComboBox.TabIndex = 26;
			// TextChanged reports a change on every keystroke, and also when load sets Text, even
			// though the model is only written on Leave.
			this.m_defaultValueComboBox.TextChanged += new System.EventHandler(onDataChange);
			// The default value reaches the model only on Leave. Typing alone changes the screen,
			// not IColumnInteraction.DefaultValue.
			this.m_defaultValueComboBox.Leave += m_defaultValueChangedHandler = new System.EventHandler(onDefaultValueChanged);
			
			theControl.Controls.Add(this.m_defaultValueLabel);
			theControl.Controls.Add(this.m_defaultValueComboBox);
			
			// Raising both controls in the z-order keeps sibling controls added earlier to
			// theControl from covering them.
			m_defaultValueLabel.BringToFront();
			m_defaultValueComboBox.BringToFront();
		}
		
		public override void  clearControls()
		{
			// Only the text is cleared. The list items stay until the next load.
			m_defaultValueComboBox.Text = "";
		}
		/// <summary>
		/// When readOnlyModel is true, the combo is disabled and greyed whatever enable says, and
		/// the label is left as it is. Otherwise the label and combo follow enable, with a Window
		/// or Control background.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_defaultValueComboBox.Enabled = false;
				m_defaultValueComboBox.BackColor = SystemColors.Control;
			}
			else
			{
				m_defaultValueLabel.Enabled = enable;
				m_defaultValueComboBox.Enabled = enable;
				m_defaultValueComboBox.BackColor = (enable == true?SystemColors.Window:SystemColors.Control);
			}
		}
		/// <summary>
		/// load must run before the combo can lose focus, because onDefaultValueChanged uses
		/// m_interactor. An interaction that isn't an IColumnInteraction fails at this cast.
		/// </summary>
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			// Clearing first keeps repeated loads from stacking duplicate default value types in
			// the list.
			m_defaultValueComboBox.Items.Clear();
			
			IDataTypeInteraction dataTypeInteractor = m_interactor.DataTypeInteraction;
			IDefaultValueTypeIterator iter = dataTypeInteractor.queryDefaultValueTypes();
			while (iter.hasMore())
				m_defaultValueComboBox.Items.Add(iter.next());
			
			// Assigning Text raises TextChanged, so onDataChange also runs during load.
			m_defaultValueComboBox.Text = m_interactor.DefaultValue;
			
			// A foreign key column is always editable. Otherwise the combo is enabled only if the
			// default is changeable and the data type can be defaulted. readOnlyModel is always
			// passed as false here.
			if (m_interactor.ForeignKey)
				enableControls(true, false);
			else if (m_interactor.queryIsDefaultValueChangeable())
				enableControls(dataTypeInteractor.queryCanBeDefaulted(), false);
			else
				enableControls(false, false);
		}
		
		/// <summary>
		/// The raw combo text is stored as is, including an empty string after clearControls.
		/// </summary>
		private void  onDefaultValueChanged(System.Object source, System.EventArgs event_Renamed)
		{
			m_interactor.DefaultValue = m_defaultValueComboBox.Text;
			onDataChange();
		}
	}

}
