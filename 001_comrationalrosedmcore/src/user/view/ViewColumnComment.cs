/*
 * Adds a label and a comment box to a given container and binds them to one view column
 * interaction at a time. load shows both controls and then either fills and enables the box from
 * the column, or clears and disables it when given null; hideControls hides them until the next
 * load. Text changes, including those load makes, go to onDataChange, while the comment is written
 * into the column only when focus leaves a writable box.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.view;

/// <summary>
/// Label and text box for a view column's comment, filling its container below the given
/// position; the text is written to the column when focus leaves the box.
/// </summary>
public class ViewColumnComment : com.rational.rose.dm.core.user.foundation.GUIElement
{
	private struct ElementConsts_Fields
	{
		public const int LABEL_WIDTH = 200;
		public const int LABEL_HEIGHT = 13;
		public const int EDIT_OFFSET_Y = 15;
		public const int EDIT_WIDTH_DELTA = 9;
		public const int EDIT_HEIGHT_DELTA = 6;
	}
	
	private System.Windows.Forms.Label m_label;
	private System.Windows.Forms.TextBox m_edit;
	private IViewColumnInteraction m_interactor;
	private bool m_isReadOnlyModel;
	
	public ViewColumnComment(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition)
	{
		m_label = new System.Windows.Forms.Label();
		m_edit = new System.Windows.Forms.TextBox();
		
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
		
		m_label.Location = elementPosition;
		m_label.Size = new System.Drawing.Size(ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.LABEL_HEIGHT);
		m_label.TabIndex = 20;
		m_label.TabStop = false;
		m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.COMMENT_LABEL_TEXT);
		
		int editY = elementPosition.Y + ElementConsts_Fields.EDIT_OFFSET_Y;
		m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		m_edit.Location = new System.Drawing.Point(elementPosition.X, editY);
		// The width ends 9 pixels short of the container's right edge, and the height fills to 6
		// pixels above its bottom but never drops below 26. For example, a 300x200 container at
		// (8, 100) gives a 283x79 box at y 115, and at (8, 180) it gives 283x26.
		m_edit.Size = new System.Drawing.Size(theControl.Width - elementPosition.X - ElementConsts_Fields.EDIT_WIDTH_DELTA, System.Math.Max(ElementConsts_Fields.LABEL_HEIGHT * 2, theControl.Height - editY - ElementConsts_Fields.EDIT_HEIGHT_DELTA));
		m_edit.Multiline = true;
		m_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		m_edit.TabIndex = 22;
		m_edit.TextChanged += new System.EventHandler(onDataChange);
		m_edit.Leave += new System.EventHandler(onLeaveEdit);
		
		theControl.Controls.Add(m_label);
		theControl.Controls.Add(m_edit);
	}
	
	public override void  clearControls()
	{
		m_edit.Text = "";
	}
	
	public override void  enableControls(bool enable, bool readOnlyModel)
	{
		if (readOnlyModel)
			m_isReadOnlyModel = true;
		m_label.Enabled = enable;
		m_edit.ReadOnly = m_isReadOnlyModel || !enable;
		m_edit.BackColor = m_edit.ReadOnly ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;
	}
	
	public override void  load(IInteraction interactor)
	{
		m_interactor = (IViewColumnInteraction) interactor;
		m_label.Visible = true;
		m_edit.Visible = true;
		if (m_interactor != null)
		{
			// Passing false here cannot undo a read-only model reported earlier, since
			// enableControls only ever sets that flag to true.
			enableControls(true, false);
			m_edit.Text = m_interactor.Comment;
		}
		else
		{
			clearControls();
			enableControls(false, false);
		}
	}
	
	public virtual void  hideControls()
	{
		m_label.Visible = false;
		m_edit.Visible = false;
	}
	
	private void  onLeaveEdit(object source, System.EventArgs event_Renamed)
	{
		// Loading null leaves no column to write to, and a read-only box is never written back.
		if (m_interactor != null && !m_edit.ReadOnly)
			m_interactor.Comment = m_edit.Text;
	}
}
