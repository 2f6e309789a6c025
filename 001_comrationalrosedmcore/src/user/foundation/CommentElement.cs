/*
 * Base GUI element that puts a comment label and a multi-line edit box on a tab page. The label
 * sits at the given position, and the box starts just below it and fills the rest of the page,
 * with sizes from localized resources or built-in defaults. Subclasses read and write the comment
 * through Text. They learn when editing ends by adding a Leave handler, which this class attaches
 * to the edit box. Read-only mode detaches that handler, so edits are no longer reported.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Drawing;
using System.Windows.Forms;
namespace com.rational.rose.dm.core.user.foundation
{
	abstract public class CommentElement:GUIElement, LocalizedResourcesConsts
	{
		/// <summary>
		/// Holds at most one subscriber: adding detaches the previous handler first, so the latest
		/// one added replaces it.
		/// </summary>
		virtual public event System.EventHandler Leave
		{
			add
			{
				if (m_onLeaveCommentHandler != null)
					m_edit.Leave -= m_onLeaveCommentHandler;
				m_edit.Leave += value;
				m_onLeaveCommentHandler = value;
			}
			
			remove
			{
				// Removal ignores the value passed in and detaches whichever handler is stored.
				if (m_onLeaveCommentHandler != null)
				{
					m_edit.Leave -= m_onLeaveCommentHandler;
					m_onLeaveCommentHandler = null;
				}
			}
		}

		// Maximum length of comment.		
		virtual public int MaxLength
		{
			// Write-only; maps straight to the edit box's maximum length.
			set
			{
				m_edit.MaxLength = value;
			}
			
		}
		// Tab index of comment edit box.
		virtual public int TabIndex
		{
			// Moves only the edit box in tab order; the label keeps its own index.
			set
			{
				m_edit.TabIndex = value;
			}
			
		}
		/// <summary> Property for external clients to read/write the comment </summary>
		virtual public string Text
		{
			get
			{
				return m_edit.Text;
			}
			
			set
			{
				m_edit.Text = value;
			}
			
		}
		/// <summary>
		/// Fallback sizes and tab indexes, used when the resource loader has no value for the
		/// matching key.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int LABEL_WIDTH = 308;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_TAB_INDEX = 30;
			public static readonly int EDIT_TAB_INDEX = 35;
		}
		/// <summary>
		/// Fallback spacing between the edit box and the page edges and label.
		/// </summary>
		private struct ElementConsts_Fields
		{
			public static readonly int EDIT_WIDTH_DELTA = 10;
			public static readonly int EDIT_HEIGHT_DELTA = 6;
			public static readonly int EDIT_OFFSET_Y = 2;
		}
		/// <summary> member m_elementPosition: top-left position of the comment label. </summary>
		private System.Drawing.Point m_elementPosition;
		
		/// <summary> member m_label: label for the comment area
		/// 
		/// </summary>
		private System.Windows.Forms.Label m_label;
		
		/// <summary> member m_edit: edit box for the comment
		/// 
		/// </summary>
		private System.Windows.Forms.TextBox m_edit;
		
		/// <summary>
		/// The single Leave subscriber, kept so it can be detached later; null when none is
		/// attached.
		/// </summary>
		private System.EventHandler m_onLeaveCommentHandler;
		
		public CommentElement(System.Windows.Forms.TabPage theTabPage, System.Drawing.Point elementPosition)
		{
			m_elementPosition = elementPosition;

			m_label = new Label();
			m_edit = new TextBox();

			// Get resources.
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// Initialize label control.
			m_label.Location = m_elementPosition;
			m_label.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_COMMENT_LABEL_WIDTH, ControlPropertyConsts_Fields.LABEL_WIDTH), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_COMMENT_LABEL_HEIGHT, ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMMENT_LABEL_TEXT);
			m_label.AutoSize = true;

			// Compute new position and update.
			System.Drawing.Point newPoint = m_elementPosition;
			// Uses the label's configured height, not its auto-sized one: with position Y 100,
			// height 13 and offset 2, the box starts at Y 115.
			newPoint.Y = newPoint.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_COMMENT_LABEL_HEIGHT, ControlPropertyConsts_Fields.LABEL_HEIGHT) + ElementConsts_Fields.EDIT_OFFSET_Y;

			m_edit.Location = newPoint;
			// The height fills down to the page bottom minus a margin: a 300-pixel page with the
			// box at Y 115 and the default delta of 6 gives 179, and a short page can make it zero
			// or negative.
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_COMMENT_EDIT_WIDTH_DELTA, ElementConsts_Fields.EDIT_WIDTH_DELTA), theTabPage.Height - newPoint.Y - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_COMMENT_EDIT_HEIGHT_DELTA, ElementConsts_Fields.EDIT_HEIGHT_DELTA));
			m_edit.TabIndex = ControlPropertyConsts_Fields.EDIT_TAB_INDEX;
			m_edit.Multiline = true;
			m_edit.AcceptsReturn = true;
			m_edit.TextChanged += new System.EventHandler(onDataChange);
			m_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// Anchored on all four sides, so the box grows with the page in both directions.
			m_edit.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));

			// Add button controls.
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_edit);
		}
		public override void  clearControls()
		{
			m_edit.Text = "";
		}
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// In read-only mode the enable flag is ignored and Enabled is left unchanged.
			if (readOnlyModel)
			{
				m_edit.ReadOnly = true;
				m_edit.BackColor = System.Drawing.SystemColors.Control;
				if (m_onLeaveCommentHandler != null)
				{
					m_edit.Leave -= m_onLeaveCommentHandler;
					// Clearing the field lets a later add attach a new handler without trying to
					// remove the old one.
					m_onLeaveCommentHandler = null;
				}
			}
			else
			{
				m_label.Enabled = enable;
				m_edit.Enabled = enable;
				m_edit.BackColor = (enable)?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
		}
	} //CommentElement
}
