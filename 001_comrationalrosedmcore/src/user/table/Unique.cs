/*
 * Check box bound to a key constraint's Unique flag. load shows the flag with the CheckedChanged
 * handler detached, so displaying a value is not taken as an edit. It enables the box only when
 * the constraint says the flag may change. A user toggle runs onUniqueToggled, which writes the
 * flag back and reports a data change.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.table 
{
	using System.Drawing;
	/// <summary>
	/// Check box on the key constraints page telling whether the selected key is unique; it can be
	/// changed only where the key allows it.
	/// </summary>
	public class Unique:GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int WIDTH = 75;
			public const int HEIGHT = 23;
		}
		private System.Windows.Forms.CheckBox m_checkBox;
		private IKeyConstraintInteraction m_keyConstraintInteractor;
		/// <summary>
		/// The delegate is kept so that load can detach and reattach the same instance.
		/// </summary>
		private System.EventHandler m_uniqueToggledHandler;
		public Unique(System.Windows.Forms.TabPage theTabPage, Point elementPosition)
		{
			m_checkBox = new System.Windows.Forms.CheckBox();
			m_checkBox.Location = elementPosition;
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			m_checkBox.Size = new System.Drawing.Size(ElementConsts_Fields.WIDTH, ElementConsts_Fields.HEIGHT);
			m_checkBox.TabIndex = 12;
			// The box stays disabled until load finds a constraint that allows the change.
			m_checkBox.Enabled = false;
			m_checkBox.Text = res.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CHECKBOX_TEXT);
			m_checkBox.CheckedChanged += (m_uniqueToggledHandler = new System.EventHandler(this.onUniqueToggled));
			theTabPage.Controls.Add(m_checkBox); 
		}
		public override void  clearControls()
		{
			m_checkBox.Checked = false;
		}
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_checkBox.Enabled = enable && !readOnlyModel;
		}
		public override void  load(IInteraction interactor)
		{
			// A null interactor casts to null and takes the else branch below.
			m_keyConstraintInteractor = (IKeyConstraintInteraction) interactor;
			// Detached before Checked is set, so the programmatic change neither writes back nor
			// reports a data change.
			m_checkBox.CheckedChanged -= m_uniqueToggledHandler;
			if (interactor != null)
			{
				m_checkBox.Checked = m_keyConstraintInteractor.Unique;
				// Here the constraint's own answer decides enabling, not the flags that
				// enableControls takes.
				m_checkBox.Enabled = m_keyConstraintInteractor.queryEnableUnique();
			}
			else
			{
				// With no constraint, the box is disabled and unticked; the handler is still
				// detached, so the untick writes nothing.
				enableControls(false, false);
				clearControls();
			}
			m_checkBox.CheckedChanged += m_uniqueToggledHandler;
		}
		private void  onUniqueToggled(System.Object source, System.EventArgs event_Renamed)
		{
			// Skips the write when load left no constraint, but onDataChange still runs.
			if (m_keyConstraintInteractor != null)
				m_keyConstraintInteractor.Unique = m_checkBox.Checked;
			onDataChange(source, event_Renamed);
		}
	}
}
