/*
 * Wraps one check box that mirrors the column's UniqueKey flag. Load copies the flag in without
 * raising the toggle handler. Each user toggle writes the flag back, marks the data changed and
 * then raises the data type changed handler given at construction.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util.resources;
	/// <summary>
	/// Check box making the column unique on its own (a unique key of this one column); it can be
	/// used only where the column allows the change.
	/// </summary>
	public class UniqueConstraint:GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int WIDTH = 120;
			public const int HEIGHT = 23;
		}
		private IColumnInteraction m_interactor;
		private System.Windows.Forms.CheckBox m_uniqueCheckBox;
		/// <summary>
		/// Kept so load can detach and reattach the same delegate around its own update of the
		/// check box.
		/// </summary>
		private System.EventHandler m_uniqueToggledHandler;
		/// <summary>
		/// Raised after every user toggle with a DatatypeChangeEvent for the column.
		/// </summary>
		private System.EventHandler m_dataTypeChangedHandler;
		public UniqueConstraint(System.Windows.Forms.Control theControl, System.EventHandler typeChangedHandler, System.Drawing.Point elementPosition) : base()
		{
			m_dataTypeChangedHandler = typeChangedHandler;
			m_uniqueCheckBox = new System.Windows.Forms.CheckBox();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_uniqueCheckBox.Location = elementPosition;
			m_uniqueCheckBox.Size = new System.Drawing.Size(ElementConsts_Fields.WIDTH, ElementConsts_Fields.HEIGHT);
			m_uniqueCheckBox.TabIndex = 20;
			m_uniqueCheckBox.Text = loader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CHECKBOX_TEXT);
			m_uniqueCheckBox.CheckedChanged += (m_uniqueToggledHandler = new System.EventHandler(this.onUniqueToggled));
			theControl.Controls.Add(m_uniqueCheckBox);
		}
		public override void clearControls()
		{
			m_uniqueCheckBox.Checked = false;
		}
		/// <summary>
		/// A read only model disables the box whatever enable says.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_uniqueCheckBox.Enabled = false;
			else
				m_uniqueCheckBox.Enabled = enable;
		}
		public override void load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			// Detached so that setting Checked from the model does not run onUniqueToggled and
			// write the same value back.
			m_uniqueCheckBox.CheckedChanged -= m_uniqueToggledHandler;
			m_uniqueCheckBox.Checked = m_interactor.UniqueKey;
			// When the interaction reports that the unique setting cannot change, the box is
			// disabled through the non read only path of enableControls.
			if (! m_interactor.queryIsUniqueConstraintChangeable())
				enableControls(false, false);
			m_uniqueCheckBox.CheckedChanged += m_uniqueToggledHandler;
		}
		private void  onUniqueToggled(object source, System.EventArgs event_Renamed)
		{
			// The model is updated first, so the event passed on two lines below carries the
			// interactor with its new UniqueKey value.
			m_interactor.UniqueKey = m_uniqueCheckBox.Checked;
			onDataChange();
			m_dataTypeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
		}
	}
}
