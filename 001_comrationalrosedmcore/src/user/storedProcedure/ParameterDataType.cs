/*
 * Lets the user pick a parameter's data type from a sorted drop-down of the types an
 * IParameterInteraction offers, placed next to a localized label on a ParametersPage. load fills
 * the list, selects the parameter's current type and tells the type-change handler given at
 * construction. Other elements can then react to the type. A user's choice writes the type name
 * back, notifies the same handler and reports a data change. The page's ReadOnly state decides
 * whether the controls are enabled after loading.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class ParameterDataType : GUIElement
	{
		private System.Windows.Forms.Label m_dataTypeLabel;
		private ParametersPage m_theControl;
		private System.Windows.Forms.ComboBox m_dataTypeComboBox;
		private EventHandler m_typeChangedHandler;
		private IParameterInteraction m_interactor;
		private EventHandler m_dataTypeChangedHandler;

		private ArrayList m_dependentElements;
		private int m_numChanges = 0;
		private bool m_isLoading = false;

		public ParameterDataType(ParametersPage theParametersPage, EventHandler typeChangedHandler, Point elementPosition)
		{
			m_typeChangedHandler = typeChangedHandler;
			m_theControl = theParametersPage;

			m_dataTypeLabel = new System.Windows.Forms.Label();
			m_dataTypeComboBox = new System.Windows.Forms.ComboBox();

			m_dependentElements = new ArrayList(10);

            ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

			m_dataTypeLabel.Location = elementPosition;
			m_dataTypeLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH), resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT));
			m_dataTypeLabel.TabIndex = 5;
			m_dataTypeLabel.TabStop = false;
			m_dataTypeLabel.Text = resources.queryString(LocalizedResourcesConsts_Fields.DATATYPE_LABEL_TEXT);
			m_dataTypeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;

			// The combo sits to the right of the label, at X = position X + label width +
			// horizontal space, and slightly above it. With an offset of 2 and a position Y of 40,
			// it lands at Y 38.
			m_dataTypeComboBox.Location = new System.Drawing.Point(elementPosition.X + resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH) + resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE), elementPosition.Y - resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PARAMDATA_CBOX_POS_Y_OFFSET, 2));
			m_dataTypeComboBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMS_CBOX_WIDTH, GuiConstants_Fields.PARAMETERS_COMBOBOX_WIDTH), resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_CBOX_HEIGHT, GuiConstants_Fields.COMBOBOX_HEIGHT));
			m_dataTypeComboBox.TabIndex = 6;
			m_dataTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items sort by their ToString text, which is the data type name.
			m_dataTypeComboBox.Sorted = true;

			// listeners
			m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler = new System.EventHandler(onDataTypeChanged);
			m_dataTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;

			// add widgets to control
			m_theControl.Controls.Add(m_dataTypeLabel);
			m_theControl.Controls.Add(m_dataTypeComboBox);
		}

		public override void init()
		{
			// Replaces the top-left anchors set in the constructor with bottom-left.
			m_dataTypeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_dataTypeComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		}

		public override void clearControls()
		{
			// The handler is detached while the selection is cleared. Without this, clearing would
			// write an empty type into the interaction and notify the type handler.
			m_dataTypeComboBox.SelectedIndexChanged -= m_dataTypeChangedHandler;
			m_dataTypeComboBox.SelectedIndex = -1;
			m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler;
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// In the read-only case the label keeps its previous enabled state; only the combo is
			// disabled and greyed.
			if (readOnlyModel)
			{
				m_dataTypeComboBox.Enabled = false;
				m_dataTypeComboBox.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				m_dataTypeLabel.Enabled = enable;
				m_dataTypeComboBox.Enabled = enable;
				m_dataTypeComboBox.BackColor = enable ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
			}
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IParameterInteraction)interactor;

			m_dataTypeComboBox.Items.Clear();
			IDataTypeIterator dataTypeIterator = m_interactor.queryAvailableDataTypes();

			while (dataTypeIterator.hasMore())
				m_dataTypeComboBox.Items.Add(new ComboBoxItem(this, dataTypeIterator.next()));

            // FindStringExact matches item text, so it matches type names. An unknown type gives
            // -1, which means no selection. A changed index runs onDataTypeChanged, which stores
            // the name and raises a ParameterDatatypeChangeEvent.
            m_dataTypeComboBox.SelectedIndex = m_dataTypeComboBox.FindStringExact(m_interactor.DataType);

            // Notifies the handler of the loaded type even when the selection did not change. The
            // next line re-reads DataType after the handler has run and selects it.
            m_typeChangedHandler.Invoke(this, new DatatypeChangeEvent((ITypeInformationInteraction)m_interactor));
            m_dataTypeComboBox.SelectedIndex = m_dataTypeComboBox.FindStringExact(m_interactor.DataType);

            bool enable = !m_theControl.ReadOnly;

			enableControls(enable, m_theControl.ReadOnly);
		}

		private void onDataTypeChanged(Object source, EventArgs event_Renamed)
		{
			m_dataTypeLabel.Enabled = true;

			// In DropDownList style this is the selected item's name, or empty when nothing is
			// selected.
			m_interactor.DataType=m_dataTypeComboBox.Text;

			// Raised after the new type is stored, so the handler sees it through the event's
			// interaction.
			m_typeChangedHandler.Invoke(this, new ParameterDatatypeChangeEvent(m_interactor));

			base.onDataChange();
		}

		/// <summary>
		/// Wraps one data type interaction as a list entry. Its ToString supplies the text used for
		/// display, sorting and exact lookup.
		/// </summary>
		private class ComboBoxItem
		{
			private void InitBlock(ParameterDataType enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public IDataTypeInteraction IDataTypeInteraction
			{
				get
				{
					IDataTypeInteraction tempInteractor = null;

					if (m_interactor != null)
						tempInteractor = m_interactor;

					return tempInteractor;
				}
			}

			private IDataTypeInteraction m_interactor;

			private ParameterDataType enclosingInstance;
			public ParameterDataType Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			public ComboBoxItem(ParameterDataType enclosingInstance, IDataTypeInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}

			public override String ToString()
			{
				// Starts as an empty string, which is what an item with no interaction returns.
				String s = new System.Text.StringBuilder("").ToString();

				if (m_interactor != null)
					s = m_interactor.getName();

				return s;
			}
		}
	}
}
