/*
 * Shows a label and a sorted drop-down list of data types, keeps the list's selection in step with
 * a column interaction, and writes the user's choice back to it. load refills the list from the
 * interaction, selects the stored type by exact name, and calls the owner's type-changed handler
 * with a DatatypeChangeEvent so dependent settings reload, all with the selection handler
 * detached. A user selection goes through onDataTypeChanged, which refuses ROWID for a primary key
 * column or for a table already holding a ROWID column by showing a message and reloading.
 * Otherwise it stores the new type, notifies the owner and raises the data-change notification.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Text;
	using com.rational.rose.dm.core.user.foundation;
	using modelElements = com.rational.rose.dm.core.collaboration.interaction.modelElements;

	using com.rational.rose.dm.util.resources;
	/**
	 * Property sheet element for selecting the data type of a column.
	 */
	public class Datatype : GUIElement
	{
		// Properties
		private modelElements.IColumnInteraction m_interactor;
		private Label m_dataTypeLabel;
		private ComboBox m_dataTypeComboBox;
		/// <summary>
		/// The caller's handler, invoked with a DatatypeChangeEvent whenever the type is loaded or
		/// changed.
		/// </summary>
		private EventHandler m_typeChangedHandler;
		/// <summary>
		/// Kept so the same delegate instance can be detached and reattached around selection
		/// changes made by code.
		/// </summary>
		private EventHandler m_dataTypeChangedHandler;

		//
		// Control methods
		//

		/**
		 * Constructor.
		 */
		public Datatype(Control theControl, EventHandler typeChangedHandler, Point elementPosition)
		{
			
			m_typeChangedHandler = typeChangedHandler;
			m_dataTypeLabel = new Label();
			m_dataTypeComboBox = new ComboBox();
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			m_dataTypeLabel.Location = elementPosition;
			m_dataTypeLabel.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATA_TYPE_DATA_LABEL_WIDTH,52) , rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATA_TYPE_DATA_LABEL_HEIGHT,13));
			m_dataTypeLabel.TabStop = false;
			m_dataTypeLabel.TabIndex = 5;
			m_dataTypeLabel.Text = rl.queryString(LocalizedResourcesConsts_Fields.DATATYPE_LABEL_TEXT);
			m_dataTypeLabel.AutoSize = true;
			
			// The list sits right of the label and 2 pixels higher by default: at elementPosition
			// (9, 49) it lands at (62, 47).
			m_dataTypeComboBox.Location = new Point(elementPosition.X + rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATA_TYPE_COMBO_BOX_LOC_X_OFFSET,53),elementPosition.Y - rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATA_TYPE_COMBO_BOX_LOC_Y_OFFSET,2));
			m_dataTypeComboBox.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATA_TYPE_COMBO_BOX_WIDTH,215), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATA_TYPE_COMBO_BOX_HEIGHT,21));
			m_dataTypeComboBox.TabIndex = 6;
			// DropDownList limits Text to the selected item's name, which onDataTypeChanged reads
			// and stores.
			m_dataTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Sorting orders items by their ToString name, so positions differ from iterator
			// order; selection therefore goes by FindStringExact.
			m_dataTypeComboBox.Sorted = true;
			m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler = new EventHandler(onDataTypeChanged);
									
			theControl.Controls.Add(m_dataTypeLabel);
			theControl.Controls.Add(m_dataTypeComboBox);
		}

		public override void clearControls()
		{
			m_dataTypeComboBox.SelectedIndexChanged -= m_dataTypeChangedHandler;
			// -1 clears the selection; with the handler detached, no empty type is written to the
			// interaction.
			m_dataTypeComboBox.SelectedIndex = -1;
			m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler;
		}

		//
		// Behavior
		//

		/**
		 * Represents the entry points for loading the dialog controls with information
		 * from the modeling elements being modified.
		 */
		public override void load(modelElements.IInteraction interactor)
		{
			// Throws InvalidCastException if the interaction is not a column interaction.
			m_interactor = (modelElements.IColumnInteraction) interactor;
			// Clearing and refilling the list changes the selection, so onDataTypeChanged is
			// detached until the stored type is selected again.
			m_dataTypeComboBox.SelectedIndexChanged -= m_dataTypeChangedHandler;
			m_dataTypeComboBox.Items.Clear();
			
			//populating the combo box with all available data types
			modelElements.iterators.IDataTypeIterator dataTypeIterator = m_interactor.queryAvailableDataTypes();
			while(dataTypeIterator.hasMore())
				m_dataTypeComboBox.Items.Add(new ComboBoxItem(this, dataTypeIterator.next()));
			
			//select current datatype in the combo box
			m_dataTypeComboBox.SelectedIndex = m_dataTypeComboBox.FindStringExact(m_interactor.DataType);
			
			//update scale, precision and length of the datatype
			m_typeChangedHandler(this, new DatatypeChangeEvent(m_interactor));

			// The selection is applied again after the dependents have reloaded, still with the
			// handler detached, so it triggers no onDataTypeChanged.
			m_dataTypeComboBox.SelectedIndex = m_dataTypeComboBox.FindStringExact(m_interactor.DataType);
			m_dataTypeComboBox.SelectedIndexChanged += m_dataTypeChangedHandler;
			
			// readOnlyModel is passed as false, so only whether the type may change decides if the
			// list is enabled.
			if (!m_interactor.queryIsDataTypeChangeble())
				enableControls(false, false);
			else
				enableControls(true, false);
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel){
				m_dataTypeComboBox.Enabled = false;
				m_dataTypeComboBox.BackColor = SystemColors.Control;
			}else{
				m_dataTypeLabel.Enabled = enable;
				m_dataTypeComboBox.Enabled = enable;
				m_dataTypeComboBox.BackColor = ((enable) ? SystemColors.Window : SystemColors.Control);
			}
		}

		//
		// Event handling
		//

		private void onDataTypeChanged (Object source, System.EventArgs event_Renamed)
		{
			// Adapter interactions skip both ROWID checks, and the last condition lets a column
			// already typed ROWID keep it: reselecting ROWID on such a column falls through to the
			// regular update.
			if ((!(m_interactor is com.rational.rose.dm.core.feature.invocation.construction.adapters.DomainInteractionTransitoryAdapter)) && (m_interactor.PrimaryKey) &&
				(m_dataTypeComboBox.Text.Equals("ROWID")) &&
				(!m_interactor.DataType.Equals(m_dataTypeComboBox.Text))) {
				//ROWID selected from the list while the column is primary key
				MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.PK_COL_CANNOT_BE_ROWID),
								GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE),
								System.Windows.Forms.MessageBoxButtons.OK);
				// Reloading restores the stored type in the list.
				load(m_interactor);
			} else if ((!(m_interactor is com.rational.rose.dm.core.feature.invocation.construction.adapters.DomainInteractionTransitoryAdapter)) && (m_interactor.Table.queryHasROWIDColumn()) &&
				(m_dataTypeComboBox.Text.Equals("ROWID")) &&
				(!m_interactor.DataType.Equals(m_dataTypeComboBox.Text))) {
				//ROWID selected from the list while the table contains another ROWID column
				MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ONE_ROWID_COLUMN_ALLOW),
								GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE),
								System.Windows.Forms.MessageBoxButtons.OK);
				// load detaches this handler before touching the list, so restoring the selection
				// does not re-enter this method.
				load(m_interactor);
			} else {
				//do the regular update

				//set the datatype to the interactor
				m_interactor.DataType = m_dataTypeComboBox.Text;

				//update scale, precision and length of the datatype
				m_typeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
	
				// Raised only on an accepted change, after the owner's dependents have reloaded.
				base.onDataChange();
			}
		}
		
		//
		// Inner classes
		//

		private class ComboBoxItem
		{
			private void InitBlock(Datatype enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			/// <summary>
			/// Wraps one available data type; its name is what the list shows and what
			/// FindStringExact matches.
			/// </summary>
			private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction m_interactor;
			
			public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction IDataTypeInteraction
			{
				get
				{
					com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction interactor = null;
					if (m_interactor != null)
						interactor = m_interactor;
					return interactor;
				}
				
			}
			private Datatype enclosingInstance;
			public Datatype Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public ComboBoxItem(Datatype enclosingInstance, modelElements.IDataTypeInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}
			
			/// <summary>
			/// An item without an interaction displays as an empty string.
			/// </summary>
			public override System.String ToString()
			{
				System.String name = new System.Text.StringBuilder("").ToString();
				if (m_interactor != null)
					name = m_interactor.getName();
				return name;
			}
		}
	}
}
