/*
 * Binds an identity checkbox on a column page to the column model. load copies the model's
 * Identity flag into the box and decides whether it may be edited. A toggle writes the flag back,
 * signals a data change, and tells the owning page that the column's type details changed through
 * the handler passed in. Model errors from the write are shown in a message box, and the box is
 * reset from the model.
 */
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using System.Drawing;
	
	using System.Windows.Forms;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util;
	using com.rational.rose.dm.util.resources;
	
	public class Identity:GUIElement
	{
		private IColumnInteraction m_interactor;
		private System.Windows.Forms.CheckBox m_identityCheckBox;
		/// <summary>
		/// Kept so load can detach and reattach the same delegate around its programmatic updates.
		/// </summary>
		private System.EventHandler m_identityToggledHandler;
		private System.EventHandler m_dataTypeChangedHandler;

		public Identity(System.Windows.Forms.Control theControl, System.EventHandler typeChangedHandler, System.Drawing.Point elementPosition) : base()
		{
			m_identityCheckBox = new System.Windows.Forms.CheckBox();
			m_dataTypeChangedHandler = typeChangedHandler;
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_identityCheckBox.Location = elementPosition;
			m_identityCheckBox.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_IDENTITY_CHECK_BOX_LOC_X, 108), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_IDENTITY_CHECK_BOX_LOC_Y, 23));
			m_identityCheckBox.TabIndex = 24;
			m_identityCheckBox.Text = loader.queryString(LocalizedResourcesConsts_Fields.IDENTITY_LABEL_TEXT);
			m_identityCheckBox.CheckedChanged += (m_identityToggledHandler = new System.EventHandler(this.onIdentityToggled));
			theControl.Controls.Add(m_identityCheckBox);
		}
		public override void clearControls()
		{
			m_identityCheckBox.Checked = false;
		}
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// A read-only model disables the box whatever enable says.
			if (readOnlyModel)
				m_identityCheckBox.Enabled = false;
			else
				m_identityCheckBox.Enabled = enable;
		}
		public override void load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;

			// Without detaching, setting Checked below would fire onIdentityToggled and write the
			// loaded value straight back to the model.
			m_identityCheckBox.CheckedChanged -= m_identityToggledHandler;
			m_identityCheckBox.Checked = m_interactor.Identity;
			
			if (! m_interactor.queryIsIdentityChangeable())
				enableControls(false, false);
			else
				m_identityCheckBox.Enabled = m_interactor.DataTypeInteraction.queryCanBeInIdentityConstraint();
			m_identityCheckBox.CheckedChanged += m_identityToggledHandler;
		}
		private void  onIdentityToggled(object source, System.EventArgs event_Renamed)
		{
			try
			{
				m_interactor.Identity = m_identityCheckBox.Checked;
				onDataChange();
				m_dataTypeChangedHandler(this, new DatatypeChangeEvent(m_interactor));
			}
			catch (com.rational.rose.dm.util.InvalidOperationException e)
			{
				// Only the utility library's InvalidOperationException is caught here; any other
				// exception propagates out of the CheckedChanged event.
				System.Windows.Forms.MessageBox.Show(m_identityCheckBox.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
				// Restoring the box re-enters onIdentityToggled with the model's current value,
				// since the handler stays attached here.
				m_identityCheckBox.Checked = m_interactor.Identity;
			}
		}
	}
}
