/*
 * Edits whether a view selects distinct rows through a single check box, writing each toggle
 * straight to the view interactor. load sets the box from the view, or clears and disables it when
 * the view has no "from" information.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.util.resources;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> Edits whether a view selects distinct rows.
	/// </summary>
	public class Distinct:GUIElement
	{
		private IViewInteraction m_interactor;

		private CheckBox m_checkBox = new System.Windows.Forms.CheckBox();
	
		/// <summary>
		/// Reports the box's height so the caller can place the next element below it.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return m_checkBox.Height;
			}
		}

		public Distinct(Control theControl, Point elementPosition)
		{	
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_checkBox.Location = elementPosition;
			m_checkBox.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_DISTINCT_CHECKBOX_WIDTH, 85), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_DISTINCT_CHECKBOX_HEIGHT, 21));
			m_checkBox.TabIndex = 15;
			m_checkBox.Text = rl.queryString(LocalizedResourcesConsts_Fields.DISTINCT_CHECKBOX_TEXT);
			m_checkBox.CheckedChanged += new System.EventHandler(onDataChange);
			m_checkBox.CheckedChanged += new System.EventHandler(onCheckedChangedDistinct);

			theControl.Controls.Add(m_checkBox);
		}

		public override void clearControls()
        {
            m_checkBox.Checked = false;
        }
		
		/// <summary>
		/// Only `enable` decides the state, and readOnlyModel is ignored.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_checkBox.Enabled = enable;
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IViewInteraction)interactor;
			
			// Without "from" information the box is unchecked and disabled; it is cleared with the
			// CheckedChanged handlers detached.
			if (m_interactor.queryIsFromInfoAvailable())
			{
				enableControls(true, false);

				// If the value changes, the CheckedChanged handlers run and write the same value
				// back to the view.
				m_checkBox.Checked = m_interactor.Distinct;
			}
			else
			{
				// Removing newly created delegates works because delegates with the same target
				// and method compare equal.
				m_checkBox.CheckedChanged -= new System.EventHandler(onDataChange);
				m_checkBox.CheckedChanged -= new System.EventHandler(onCheckedChangedDistinct);
				clearControls();
				m_checkBox.CheckedChanged += new System.EventHandler(onDataChange);
				m_checkBox.CheckedChanged += new System.EventHandler(onCheckedChangedDistinct);
				enableControls(false, false);
			}
		}

		~Distinct()
		{
			m_interactor = null;
		}
		
		/// <summary>
		/// Writes the new state to the view, then reports the change.
		/// </summary>
		private void onCheckedChangedDistinct(System.Object source, EventArgs event_Renamed)
		{
			m_interactor.Distinct = m_checkBox.Checked;
			onDataChange();
		}
	}
}
