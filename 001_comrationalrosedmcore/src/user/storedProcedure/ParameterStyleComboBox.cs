using System;
using System.Windows.Forms;
using System.Drawing;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using IInteraction					= com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using IParameterStyleIterator		= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IParameterStyleIterator;


	/// <summary>
	/// Drop-down list of the parameter styles the interactor allows. Each change is pushed to the
	/// model and announced to the other controls.
	/// </summary>
	public class ParameterStyleComboBox : GenericComboBox
	{
		private Control							m_control;
		private Label							m_label;
		private ComboBox						m_comboBox;

		private EventHandler					m_parameterStyleChangedHandler;
		private IStoredProcedureInteraction		m_interactor;
		


		public ParameterStyleComboBox(	Control theControl,
										Point elementPosition,
										EventHandler parameterStyleChangedHandler,
										int labelWidth,
										int labelHeight,
										int labelTabIndex,
										String labelText,
										bool islabelAutoSized,
										int comboBoxWidth,
										int comboBoxHeight,
										int comboBoxTabIndex,
										int labelComboBoxSpace, 
										bool isTabStop) :
					base(theControl,
						elementPosition,
						parameterStyleChangedHandler,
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

			// a fixed list of ParameterStyles cannot be edited
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			// Handle event of choosing new ParameterStyle of a StoredProcedure
			m_parameterStyleChangedHandler = m_comboBoxItemChangedHandler;
			// SelectedIndexChanged also fires for the programmatic selections in load, and each
			// firing writes the style back and raises a change event.
			m_comboBox.SelectedIndexChanged += m_comboBoxItemChangedHandler = new EventHandler(onParameterStyleChanged);
			// regular comboBoxItemChangedHandler in GenericComboBox not called,so add separately

			// add even if label AutoSized to take space
			m_control.Controls.Add(m_label);

			// can only add comboBox after because selection event also must know of label to enable
			m_control.Controls.Add(m_comboBox);
		}

	
		public override void load(IInteraction interactor) 
		{
			m_interactor = (IStoredProcedureInteraction)interactor;
	
			// Load data once per interactor
			m_comboBox.Items.Clear();
			
			IParameterStyleIterator iter = m_interactor.queryAvailableParameterStyles();
			while (iter.hasMore())
				m_comboBox.Items.Add(iter.next());
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.ParameterStyle);
			// fire off parameterStyleChanged event so that other UI portions update
			m_parameterStyleChangedHandler(this,
				new StoredProcedureParameterStyleChangeEvent(m_interactor));
			// reselect ParameterStyle to override auto-selection from changed event
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.ParameterStyle);
		}

		public virtual void onParameterStyleChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Text is empty when nothing is selected, and that empty value would then be written
			// to the model.
			m_interactor.ParameterStyle = m_comboBox.Text;

			// fire off parameterStyleChanged event so that other UI portions update
			m_parameterStyleChangedHandler(this, new StoredProcedureParameterStyleChangeEvent(m_interactor));
			
			base.onDataChange ();   // fire change event of this
		}
	}
}
