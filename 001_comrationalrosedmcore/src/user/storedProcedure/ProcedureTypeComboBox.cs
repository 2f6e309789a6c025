using System;
using System.Windows.Forms;
using System.Drawing;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using IInteraction					= com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using IProcedureTypeIterator		= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IProcedureTypeIterator;


	/// <summary>
	/// Drop-down list of procedure types. It raises a type-change event so the other controls can
	/// react, for example the return type group.
	/// </summary>
	public class ProcedureTypeComboBox : GenericComboBox
	{
		private Control							m_control;
		private Label							m_label;
		private ComboBox						m_comboBox;

		private EventHandler					m_procedureTypeChangedHandler;
		private IStoredProcedureInteraction		m_interactor;
		


		public ProcedureTypeComboBox(Control theControl,
			Point elementPosition,
			EventHandler procedureTypeChangedHandler,
			int labelWidth,
			int labelHeight,
			int labelTabIndex,
			String labelText,
			bool islabelAutoSized,
			int comboBoxWidth,
			int comboBoxHeight,
			int comboBoxTabIndex,
			int labelComboBoxSpace, 
			bool isTabStop) 
			: base(theControl,
					elementPosition,
					procedureTypeChangedHandler,
					labelWidth,
					labelHeight,
					labelTabIndex,
					labelText,
					islabelAutoSized,
					comboBoxWidth,
					comboBoxHeight,
					comboBoxTabIndex,
					labelComboBoxSpace,
					isTabStop)
		{
			m_control = base.m_control;
			m_label = base.m_label;
			m_comboBox = base.m_comboBox;

			// Handle event of choosing new ProcedureType of a StoredProcedure
			m_procedureTypeChangedHandler = m_comboBoxItemChangedHandler;
			m_comboBox.SelectedIndexChanged += m_comboBoxItemChangedHandler = new EventHandler(onProcedureTypeChanged);
			// regular comboBoxItemChangedHandler in GenericComboBox not called,so add separately

			// add even if label AutoSized to take space
			m_control.Controls.Add(m_label);

			// can only add comboBox after because selection event also must know of label to enable
			m_control.Controls.Add(m_comboBox);

			// a fixed list of ProcedureTypes cannot be edited
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}

	
		public override void load(IInteraction interactor) 
		{
			m_interactor = (IStoredProcedureInteraction)interactor;
	
			// Load data once per interactor
			m_comboBox.Items.Clear();
			
			// Reload for each interactor. A type not in the list gives index -1 and no selection.
			IProcedureTypeIterator iter = m_interactor.queryAvailableProcedureTypes();
			while (iter.hasMore())
				m_comboBox.Items.Add(iter.next());
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.ProcedureType);
			// fire off procedureTypeChanged event so that other UI portions update
			m_procedureTypeChangedHandler(this,
				new StoredProcedureTypeChangeEvent(m_interactor));
			// reselect ProcedureType to override auto-selection from changed event
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.ProcedureType);
	
			// no procedure Type changing for wrapped procedures
			if (m_interactor.IsWrapped )
				enableControls (false, true);
			else
				enableControls (true, false);
		}

		private void onProcedureTypeChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// SelectedItem is null when the index is -1, so there is no type to take over when the
			// selection is cleared programmatically.
			if (m_comboBox.SelectedItem == null)
				return;
			m_interactor.ProcedureType = m_comboBox.SelectedItem.ToString();

			// fire off procedureTypeChanged event so that other UI portions update
			m_procedureTypeChangedHandler(this, new StoredProcedureTypeChangeEvent(m_interactor));
			
			onDataChange ();   // forward event from this
		}
	}
}
