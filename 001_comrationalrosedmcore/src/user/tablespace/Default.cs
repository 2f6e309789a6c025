/*
 * Binds one check box to the tablespace's Default flag. The constructor adds the box to the given
 * control. load copies the flag into the box, and every later change of the box writes the flag
 * back and signals a data change. clearControls unchecks the box and enableControls switches it on
 * or off.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;

using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace
{
	public class Default : GUIElement
	{
		private CheckBox m_checkBox;
		private ITablespaceInteraction m_interactor;

		public virtual int Height
		{
			get
			{
				return m_checkBox.Height;
			}
		}

		public Default(Control theControl, Point elementPosition)
		{
			m_checkBox = new CheckBox();
            ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_checkBox.Location = elementPosition;
			m_checkBox.Size = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DEFAULT_CHKBOX_SIZE_X,100),resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DEFAULT_CHKBOX_SIZE_Y,13));
			m_checkBox.TabIndex = 4;
			m_checkBox.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.DEFAULT_CHECKBOX_TEXT);

			// The handlers run in the order they were added, so one toggle calls onDataChange,
			// then onCheckedChangedDistinct, which calls onDataChange a second time.
			m_checkBox.CheckedChanged += new EventHandler(onDataChange);	
			m_checkBox.CheckedChanged += new EventHandler(onCheckedChangedDistinct);

			theControl.Controls.Add(m_checkBox);
		}

		public override void  clearControls()
		{
			m_checkBox.Checked = false;
		}
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_checkBox.Enabled = enable;
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction) interactor;
			
			// Both handlers stay attached here, so loading a value that differs from the box's
			// current state runs them and writes the same value back to the interactor.
			m_checkBox.Checked = m_interactor.Default;
		}
		
		~Default()
		{
			m_interactor = null;

		}

		/// <summary>
		/// Writes the box's new state to the interactor and then signals a data change.
		/// </summary>
		private void  onCheckedChangedDistinct(Object source, System.EventArgs event_Renamed)
		{

			m_interactor.Default = m_checkBox.Checked;
			onDataChange();

		}
	}
}
