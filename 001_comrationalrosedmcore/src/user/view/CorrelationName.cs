/*
 * Edits the correlation name of a view member in a text box, committing it to the entity
 * interactor when the box loses focus rather than on each keystroke. load swaps in the new member
 * with both handlers detached, so filling the box neither reports a data change nor commits. A
 * rejected name shows a message and restores the stored name. Once a read-only model is seen, the
 * box stays read-only for the rest of this element's life.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.util.resources;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> Edits the correlation name of a view member.
	/// </summary>
	public class CorrelationName:GUIElement
	{
		private Label m_label = new System.Windows.Forms.Label();
		private TextBox m_edit = new System.Windows.Forms.TextBox();

		/// <summary>
		/// Null when no member is selected, in which case load clears and disables the box.
		/// </summary>
		private IEntityInteraction m_interactor;
		/// <summary>
		/// Set once a read-only model is seen and never reset, which keeps later enableControls
		/// calls from making the box editable.
		/// </summary>
		private bool m_isReadOnlyModel;
		/// <summary>
		/// Kept so the commit handler can be detached. It is set to null for a read-only model,
		/// after which load's detach and re-attach do nothing and commits stop.
		/// </summary>
		private EventHandler m_onLeaveEventHandler;
		private EventHandler m_onDataChangeEventHandler;

		public CorrelationName(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition, System.EventHandler dataChangeEventHandler)
		{
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_label.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			m_label.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_LABEL_LOC_X, 297), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_LABEL_LOC_Y, 123));
			m_label.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_LABEL_SIZE_X, 90), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_LABEL_SIZE_Y, 13));
			m_label.AutoSize = true;
			m_label.TabIndex = 20;
			m_label.TabStop = false;
			m_label.Text = rl.queryString(LocalizedResourcesConsts_Fields.CORRELATION_NAME_LABEL_TEXT);
			m_label.Enabled = false;
	
			m_edit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			m_edit.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_EDIT_LOC_X, 388), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_EDIT_LOC_Y, 120));
			m_edit.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_EDIT_SIZE_X, 93), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CORRNAME_EDIT_SIZE_Y, 20));
			m_edit.TabIndex = 22;
			// The box starts read-only with a disabled label until load enables them.
			m_edit.ReadOnly = true;
			m_edit.BackColor = System.Drawing.SystemColors.Control;
			
			// The caller's handler fires on every text change, including text set by code, except
			// while load has it detached.
			m_edit.TextChanged += m_onDataChangeEventHandler = dataChangeEventHandler;
			m_edit.Leave += m_onLeaveEventHandler = new System.EventHandler(this.onLeaveEdit);

			theControl.Controls.Add(m_label);
			theControl.Controls.Add(m_edit);
			
			m_isReadOnlyModel = false;
		}

		public override void clearControls()
		{
			m_edit.Text = "";
		}
		
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_edit.ReadOnly = true;
				m_edit.BackColor = System.Drawing.SystemColors.Control;

				// Removing the commit handler means leaving the box never writes to the interactor
				// again.
				if (m_onLeaveEventHandler != null)
				{
					m_edit.Leave -= m_onLeaveEventHandler;
					m_onLeaveEventHandler = null;
				}
				m_isReadOnlyModel = true;
			}
			else
			{
				m_label.Enabled = enable;
				// After a read-only model has been seen, only the label follows `enable`.
				if (!m_isReadOnlyModel)
				{
					m_edit.ReadOnly = !enable;
					m_edit.BackColor = enable?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
				}
			}
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IEntityInteraction)interactor;
			// Both handlers are detached so that loading the text is neither reported as an edit
			// nor committed.
			m_edit.TextChanged -= m_onDataChangeEventHandler;
			m_edit.Leave -= m_onLeaveEventHandler;
			if (m_interactor != null)
			{
				enableControls(true, false);
				m_edit.Text = m_interactor.CorrelationName;
			}
			else
			{
				clearControls();
				enableControls(false, false);
			}
			m_edit.TextChanged += m_onDataChangeEventHandler;
			m_edit.Leave += m_onLeaveEventHandler;
		}
		
		public virtual void showControls(bool show)
		{
			m_label.Visible = show;
			m_edit.Visible = show;
		}

		private void  onLeaveEdit(System.Object source, EventArgs event_Renamed)
		{
			if (m_interactor != null)
			{
				try
				{
					// The setter may reject the name with the library's own
					// InvalidOperationException, not System.InvalidOperationException.
					m_interactor.CorrelationName = m_edit.Text;
				}
				catch (com.rational.rose.dm.util.InvalidOperationException e)
				{
					MessageBox.Show(m_edit.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
					// Restoring the stored name raises TextChanged, so the data change handler
					// runs again.
					m_edit.Text = m_interactor.CorrelationName;
				}
			}
		}
	}
}
