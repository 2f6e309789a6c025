/*
 * Edits an element's comment with a label and a multi-line text box. The box fills the space to
 * the right of and below the given position, and grows with the host through its anchors. Every
 * text change is reported through the TextChanged handler, but the model is written only when
 * focus leaves the box, and only if the box is editable and its text differs from the stored
 * comment. load fills the box from the interactor, or clears it when none is given.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using IElementInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.shared.elementAttributes
{
	/// <summary>
	/// Label and multi-line text box for an element's comment, filling the page below the given
	/// position; the comment is written to the element when focus leaves the box.
	/// </summary>
	public class Comment : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int LABEL_HEIGHT = 13;
			public const int EDIT_OFFSET_Y = 16;
			public const int EDIT_WIDTH_DELTA = 10;
			public const int EDIT_HEIGHT_DELTA = 6;
			public const int EDIT_MIN_HEIGHT = 40;
		}
		
		private Label m_label;
		private TextBox m_edit;
		private IElementInteraction m_interactor;
		private bool m_isReadOnlyModel;
		
		public Comment(Control theControl, Point elementPosition)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label = new Label();
			m_edit = new TextBox();
			
			m_label.Location = elementPosition;
			m_label.AutoSize = true;
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.COMMENT_LABEL_TEXT);
			
			int editY = elementPosition.Y + ElementConsts_Fields.EDIT_OFFSET_Y;
			m_edit.Location = new Point(elementPosition.X, editY);
			// The box reaches to 10 pixels from the host's right edge and 6 from its bottom, with
			// a minimum height of 40. For example, a 300x200 host and position (5,100) give editY
			// 116, width 285 and height max(40, 78) = 78. A 130-pixel-high host would give 8,
			// which is raised to 40.
			m_edit.Size = new Size(theControl.Width - elementPosition.X - ElementConsts_Fields.EDIT_WIDTH_DELTA, Math.Max(ElementConsts_Fields.EDIT_MIN_HEIGHT, theControl.Height - editY - ElementConsts_Fields.EDIT_HEIGHT_DELTA));
			m_edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_edit.Multiline = true;
			m_edit.AcceptsReturn = true;
			m_edit.ScrollBars = ScrollBars.Vertical;
			m_edit.TabIndex = 40;
			// Setting Text in load or clearControls also raises TextChanged, so loading goes
			// through this handler as well.
			m_edit.TextChanged += new EventHandler(onDataChange);
			m_edit.Leave += new EventHandler(onLeaveEdit);
			
			theControl.Controls.Add(m_label);
			theControl.Controls.Add(m_edit);
		}
		
		public override void  clearControls()
		{
			m_edit.Text = "";
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// This flag only ever turns on, so a read-only model keeps the box read-only even
			// after a later enableControls(true, false).
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_label.Enabled = enable;
			m_edit.ReadOnly = m_isReadOnlyModel || !enable;
			// The grey background shows the user that the box cannot be edited.
			m_edit.BackColor = m_edit.ReadOnly ? SystemColors.Control : SystemColors.Window;
		}
		
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IElementInteraction) interactor;
			if (m_interactor != null)
			{
				m_edit.Text = m_interactor.Comment;
			}
			else
				clearControls();
		}
		
		private void  onLeaveEdit(Object source, EventArgs event_Renamed)
		{
			// The null check covers leaving the box before any element is loaded. Comparing with
			// the stored comment avoids reporting a change when focus merely passes through the
			// box.
			if (m_interactor != null && !m_edit.ReadOnly && m_edit.Text != m_interactor.Comment)
			{
				m_interactor.Comment = m_edit.Text;
				onDataChange();
			}
		}
	}
}
