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
	/// Summary description for CDirectionComboBox.
	/// </summary>
	public class DirectionComboBox : GenericComboBox 
	{
		private Control m_control;
		private Label m_label;
		private ComboBox m_comboBox;
		private EventHandler m_directionChangedHandler;
		private IParameterInteraction m_interactor;

		public DirectionComboBox(Control theControl, Point elementPosition, EventHandler directionChangedHandler, int labelWidth, int labelHeight, int labelTabIndex, System.String labelText, bool islabelAutoSized, int comboBoxWidth, int comboBoxHeight, int comboBoxTabIndex, int labelComboBoxSpace, bool isTabStop) : base(theControl, elementPosition, directionChangedHandler, labelWidth, labelHeight, labelTabIndex, labelText, islabelAutoSized, comboBoxWidth, comboBoxHeight, comboBoxTabIndex, labelComboBoxSpace, isTabStop)
		{
			// fetch and set the instance variables
			m_control = base.m_control;
			m_label = base.m_label;
			m_comboBox = base.m_comboBox;

			// setup the drop down list style and aligned type
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			// set the event handler for the combo box, once the selection is changed
			m_directionChangedHandler = m_comboBoxItemChangedHandler;
			// The stored handler is replaced by this element's own callback, which is the one
			// detached and reattached in load.
			m_comboBox.SelectedIndexChanged += m_directionChangedHandler = new EventHandler(this.onDirectionChanged);

			// add the controls to the tab page
			m_control.Controls.Add(m_label);
			m_control.Controls.Add(m_comboBox);
		}

		/// <summary>
		/// initialization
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
		///<param name="interactor">the parameter interactor to use for display</param>
		public override void load(IInteraction interactor)
		{
			// get the interactor
			m_interactor = (IParameterInteraction) interactor;

			// clear the combo box items
			m_comboBox.Items.Clear();

			// get the available directions
			IDirectionIterator directions = m_interactor.queryAvailableDirections();

			// loop through them setting them in the combo box
			while (directions.hasMore() == true)
			{
				m_comboBox.Items.Add(directions.next());
			}

			// set the selected direction
			// first save the changed handler and disable the changed callback
			m_comboBox.SelectedIndexChanged -= m_directionChangedHandler;
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.Direction);
			enableControls(true, false);

			// restore the changed handler
			m_comboBox.SelectedIndexChanged += m_directionChangedHandler;

			// see if the selected parameter interactor is changeable
			if (m_interactor.queryIsDataTypeChangeble() == true)
				enableControls(true, false);
			else
				enableControls(false, false);
		}

		/// <summary>
		/// method to set the direction
		///</summary>
		///<param name="source">the source component</param>
		///<param name="eve">the event sent with it</param>
		private void onDirectionChanged(System.Object source, System.EventArgs eve)
		{
			// set the direction
			m_interactor.Direction = m_comboBox.Text;

			// since the user has now potentially changed a variable, lets indicate a dirty behavior
			onDataChange();
		}
	}
}
