/*
 * Edits a schema's comment through a label and a multiline text box on a tab page. load casts the
 * interactor to ISchemaInteraction, keeps it, and copies its Comment into the box. The box writes
 * its text back to that Comment only when it loses focus, not on each keystroke. enableControls
 * switches the box between read-only, disabled and editable. For a read-only model it also
 * detaches the focus-loss handler, so no write-back happens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.schema
{
	internal class Comment:com.rational.rose.dm.core.user.foundation.GUIElement, LocalizedResourcesConsts
	{
		private System.Windows.Forms.TextBox m_edit;
		
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction m_interactor;
		private System.EventHandler m_onLeaveCommentHandler;
		
		private int theTabpageHeight;
		
		public Comment(System.Windows.Forms.TabPage theTabPage)
		{
			System.Windows.Forms.Label label;

			label = new System.Windows.Forms.Label();
			m_edit = new System.Windows.Forms.TextBox();

			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			label.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_LABEL_LEFT, ControlPropertyConsts_Fields.LABEL_LEFT), rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_LABEL_TOP, ControlPropertyConsts_Fields.LABEL_TOP));
			label.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_LABEL_WIDTH, ControlPropertyConsts_Fields.LABEL_WIDTH), rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_LABEL_HEIGHT, ControlPropertyConsts_Fields.LABEL_HEIGHT));
			
			label.TabStop = false;
			label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
			label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMMENT_LABEL_TEXT);
			
			label.AutoSize = true;
			
			m_edit.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_EDIT_LEFT, ControlPropertyConsts_Fields.EDIT_LEFT), rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_EDIT_TOP, ControlPropertyConsts_Fields.EDIT_TOP));
			m_edit.Multiline = true;
			// The width and height come from the tab page's size at construction. With the
			// constants and a 400 by 300 tab page, the width is 400 - 10 = 390 and the height is
			// 300 - 120 - 6 = 174.
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_EDIT_WIDTH_DELTA, ElementConsts_Fields.EDIT_WIDTH_DELTA), theTabPage.Height - rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_EDIT_TOP, ControlPropertyConsts_Fields.EDIT_TOP) - rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_COMMENT_EDIT_HEIGHT_DELTA, ElementConsts_Fields.EDIT_HEIGHT_DELTA));
			
			m_edit.TabIndex = ControlPropertyConsts_Fields.EDIT_TAB_INDEX;
			// Every text change is reported through the base class's onDataChange, but only the
			// Leave handler stores the value. That handler is kept in a field so enableControls
			// can detach it.
			m_edit.TextChanged += new System.EventHandler(this.onDataChange);
			m_edit.Leave += m_onLeaveCommentHandler = new System.EventHandler(this.onCommentChanged);
			m_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			
			m_edit.AutoSize = true;
			m_edit.AcceptsReturn = true;
			
			// Anchoring on all four sides makes the box stretch with the tab page after
			// construction.
			m_edit.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			theTabPage.Controls.Add(label);
			theTabPage.Controls.Add(m_edit);
		}
		
		/// <summary>
		/// For a read-only model the enable flag is ignored: the box becomes read-only, grey, and
		/// no longer writes back on Leave. Otherwise enable switches between enabled with the
		/// window colour and disabled with the control colour.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				// set read only if model read only
				m_edit.ReadOnly = true;
				m_edit.BackColor = System.Drawing.SystemColors.Control;
				m_edit.Leave -= m_onLeaveCommentHandler;
			}
			else
			{
				m_edit.Enabled = enable;
				m_edit.BackColor = (enable == true)?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (ISchemaInteraction) interactor;
			m_edit.Text = m_interactor.Comment;
		}
		~Comment()
		{
			m_interactor = null;
		}
		/// <summary>
		/// Depends on m_interactor, which load sets, so load must run before the box can lose
		/// focus.
		/// </summary>
		private void  onCommentChanged(System.Object source, System.EventArgs event_Renamed)
		{
			m_interactor.Comment = m_edit.Text;
		}
		static Comment()
		{
		}
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int LABEL_WIDTH = 308;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_TOP = 102;
			public static readonly int LABEL_LEFT = 5;
			public static readonly int LABEL_TAB_INDEX = 7;
			public static readonly int EDIT_TOP = 120;
			public static readonly int EDIT_LEFT = 5;
			public static readonly int EDIT_TAB_INDEX = 8;
		}
		private struct ElementConsts_Fields
		{
			public static readonly int EDIT_WIDTH_DELTA = 10;
			public static readonly int EDIT_HEIGHT_DELTA = 6;
		}
	}
}
