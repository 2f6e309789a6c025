/*
 * Label and text box for a tablespace's buffer pool name. TextChanged raises onDataChange on every
 * text change. The name is written to the tablespace only in onLeaveEdit, when focus leaves the
 * box, the box is editable and the text differs from the stored value. enableControls makes the
 * box read-only while it is disabled, and permanently once a read-only model has been reported.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace
{
	/// <summary>
	/// The buffer pool the tablespace uses, for the databases that have buffer pools; the name is
	/// written to the tablespace when focus leaves the box.
	/// </summary>
	internal class BufferPool : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int LABEL_WIDTH = 69;
			public const int EDIT_WIDTH = 204;
			public const int EDIT_HEIGHT = 20;
			public const int LABEL_OFFSET_Y = 3;
		}
		
		private Label m_label;
		private TextBox m_edit;
		private ITablespaceInteraction m_interactor;
		/// <summary>
		/// This flag is sticky: enableControls sets it but never clears it, so later calls cannot
		/// make the box editable again.
		/// </summary>
		private bool m_isReadOnlyModel;
		
		public virtual int Height
		{
			get
			{
				return m_edit.Height;
			}
		}
		
		public BufferPool(Control theControl, Point elementPosition)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label = new Label();
			m_edit = new TextBox();
			// The label sits 3 pixels lower than the box and is 17 high; for example, a box at
			// y=40 puts the label at y=43.
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + ElementConsts_Fields.LABEL_OFFSET_Y);
			m_label.Size = new Size(ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.EDIT_HEIGHT - ElementConsts_Fields.LABEL_OFFSET_Y);
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.BUFFER_POOL_LABEL_TEXT);
			// The box starts right after the 69-pixel label.
			m_edit.Location = new Point(elementPosition.X + ElementConsts_Fields.LABEL_WIDTH, elementPosition.Y);
			m_edit.Size = new Size(ElementConsts_Fields.EDIT_WIDTH, ElementConsts_Fields.EDIT_HEIGHT);
			m_edit.TabIndex = 30;
			// This handler stays attached, so it also fires when load assigns Text.
			m_edit.TextChanged += new EventHandler(onDataChange);
			m_edit.Leave += new EventHandler(onLeaveEdit);
			theControl.Controls.Add(m_label);
			theControl.Controls.Add(m_edit);
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_label.Enabled = enable;
			m_edit.ReadOnly = m_isReadOnlyModel || !enable;
			// A read-only box gets the control background colour, so it looks inactive.
			m_edit.BackColor = m_edit.ReadOnly ? SystemColors.Control : SystemColors.Window;
		}
		
		public override void  load(IInteraction interactor)
		{
			// The cast and the read that follows have no null check, so load needs a tablespace
			// interaction.
			m_interactor = (ITablespaceInteraction) interactor;
			m_edit.Text = m_interactor.BufferPool;
		}
		
		private void  onLeaveEdit(Object source, EventArgs event_Renamed)
		{
			// Comparing with the stored value avoids a write and a change report when the user
			// only tabs through.
			if (m_interactor != null && !m_edit.ReadOnly && m_edit.Text != m_interactor.BufferPool)
			{
				m_interactor.BufferPool = m_edit.Text;
				onDataChange();
			}
		}
	}
}
