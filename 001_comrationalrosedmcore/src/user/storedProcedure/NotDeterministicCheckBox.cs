/*
 * Binds one checkbox to an IStoredProcedureInteraction's NotDeterministic flag. The constructor
 * builds the box with localized size and text and adds it to the given parent. load attaches the
 * interaction, enables the box only when the interaction supports the setting, and shows its
 * current value. From then on, each toggle writes the box state back and reports a data change.
 * load has to run before the box changes state, because the toggle handler writes through the
 * interaction field.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class NotDeterministicCheckBox : GUIElement
	{
		private IStoredProcedureInteraction m_interactor;
		private CheckBox m_notDeterministicCheckBox;
		private EventHandler m_notDeterministicCheckBoxToggledHandler;

		public NotDeterministicCheckBox(Control theControl, Point elementPosition)
		{
			ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

			m_notDeterministicCheckBox = new CheckBox();
			m_notDeterministicCheckBox.Location = elementPosition;
			m_notDeterministicCheckBox.Size = new Size(resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_NONDETER_CHECKBOX_WIDTH, Constants_Fields.CHECKBOX_WIDTH), resources.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_NONDETER_CHECKBOX_HEIGHT, Constants_Fields.CHECKBOX_HEIGHT));
			m_notDeterministicCheckBox.TabIndex = Constants_Fields.CHECKBOX_TAB_INDEX;
			m_notDeterministicCheckBox.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.NOT_DETERMINISTIC_CHECKBOX_TEXT);

			// On this new box, removing and then adding the same handler method leaves exactly one
			// toggle handler attached. The field ends up holding the delegate from the second
			// assignment.
			m_notDeterministicCheckBox.CheckedChanged -= m_notDeterministicCheckBoxToggledHandler = new EventHandler(onNotDeterministicToggled);
			m_notDeterministicCheckBox.CheckedChanged += m_notDeterministicCheckBoxToggledHandler = new EventHandler(onNotDeterministicToggled);

			theControl.Controls.Add(m_notDeterministicCheckBox);
		}

		public override void clearControls()
		{
			// The handler stays attached here. Unchecking a checked box raises CheckedChanged,
			// which writes false into the interaction and reports a data change.
			m_notDeterministicCheckBox.Checked = false;
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// A read-only model wins, so the box stays disabled whatever enable is.
			if (readOnlyModel)
				m_notDeterministicCheckBox.Enabled = false;
			else
				m_notDeterministicCheckBox.Enabled = enable;
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IStoredProcedureInteraction)interactor;

			m_notDeterministicCheckBox.Enabled = (m_interactor.querySupportsStoredProcedureDetermininstic());
			// If this differs from the box's current state, CheckedChanged fires, writes the same
			// value back and reports a data change.
			m_notDeterministicCheckBox.Checked = m_interactor.NotDeterministic;
		}

		private void onNotDeterministicToggled(Object source, EventArgs event_Renamed)
		{
			m_interactor.NotDeterministic = m_notDeterministicCheckBox.Checked;
			onDataChange();
		}

		/// <summary>
		/// Passed as the second argument of queryInteger in the constructor, along with the tab
		/// index.
		/// </summary>
		struct Constants_Fields
		{
		    public static readonly int CHECKBOX_WIDTH = 100;
			public static readonly int CHECKBOX_HEIGHT = 13;
			public static readonly int CHECKBOX_TAB_INDEX = 16;
		}
	}
}
