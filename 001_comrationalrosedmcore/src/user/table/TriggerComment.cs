/*
 * Builds the labelled comment editor for a trigger on a tab page. The constructor places a label
 * at the given position and a multi-line box below it that fills the rest of the page. load binds
 * a trigger and copies its Comment into the box. Leaving the box writes the text back to the bound
 * trigger, each text change calls onDataChange, and enableControls switches between editable,
 * disabled and read-only.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
using ITriggerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using System;

namespace com.rational.rose.dm.core.user.table
{
	public class TriggerComment : GUIElement
	{
		
		private struct ControlPropertyConsts_Fields
		{
			public const int LABEL_WIDTH = 308;
			public const int LABEL_HEIGHT = 13;
			public const int LABEL_TAB_INDEX = 39;
			public const int EDIT_TAB_INDEX = 40;
		}
		
		private struct ElementConsts_Fields
		{
			public const int EDIT_WIDTH_DELTA = 10;
			public const int EDIT_HEIGHT_DELTA = 6;
			public const int EDIT_OFFSET_Y = 2;
		}
		private System.Windows.Forms.TextBox m_edit;
		private System.Windows.Forms.Label m_label;
		private ITriggerInteraction m_triggerInteractor;
		private System.EventHandler m_onLeaveCommentHandler;
		
		public TriggerComment(System.Windows.Forms.TabPage theTabPage, System.Drawing.Point elementPosition)
		{
			m_label = new System.Windows.Forms.Label();
			m_edit = new System.Windows.Forms.TextBox();
			ResourceLoader rLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label.Location = elementPosition;
			m_label.Size = new System.Drawing.Size(rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGCMNT_LABEL_WIDTH, 308), rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGCMNT_LABEL_HEIGHT, 13));
			m_label.TabStop = false;
			m_label.TabIndex = 39;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMMENT_LABEL_TEXT);
			m_label.AutoSize = true;
			
			System.Drawing.Point editPosition = elementPosition;
			// The box starts one label height plus an offset below the label, which is 13 + 2 = 15
			// pixels with the defaults.
			editPosition.Y = editPosition.Y + rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGCMNT_LABEL_HEIGHT, 13) + rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGCMNT_EDIT_OFFSET_Y, 2);
			m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			m_edit.Location = editPosition;
			m_edit.Multiline = true;
			// The width leaves a margin at the right, and the height takes what remains of the
			// page. On a 300-pixel page with elementPosition.Y of 200, editPosition.Y is 215 and
			// the height is 300 - 215 - 6 = 79.
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGCMNT_EDIT_WIDTH_DELTA, 10), theTabPage.Height - editPosition.Y - rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGCMNT_EDIT_HEIGHT_DELTA, 6));
			m_edit.TabIndex = 40;
			m_edit.Leave += m_onLeaveCommentHandler = new System.EventHandler(this.onCommentChanged);
			m_edit.TextChanged += new System.EventHandler(this.onDataChange);
			m_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// AcceptsTab is not set, so Tab moves focus out of the box, and that fires the Leave
			// write-back.
			m_edit.AcceptsReturn = true;
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_edit);
			enableControls(false,false);
		}
		
		public override void  clearControls()
		{
			m_edit.Text = "";
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// Read-only keeps the box enabled for scrolling and copying, but greys it and drops
			// the write-back handler. Nothing reattaches the handler, so this state lasts through
			// later load calls.
			if (readOnlyModel)
			{
				m_edit.ReadOnly = true;
				m_edit.BackColor = System.Drawing.SystemColors.Control;
				m_edit.Leave -= m_onLeaveCommentHandler;
			}
			else
			{
				m_label.Enabled = enable;
				m_edit.Enabled = enable;
				m_edit.BackColor = enable?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
		}
		
		public override void  init()
		{
			// Anchoring the label and the box to the bottom without the top keeps both at a fixed
			// distance from the page's lower edge instead of stretching the box.
			m_edit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			m_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		}
		
		public override void  load(IInteraction interactor)
		{
			// A null interactor disables and empties the box, while a non-trigger interaction
			// makes the cast throw InvalidCastException.
			m_triggerInteractor = (ITriggerInteraction) interactor;
			if (interactor != null)
			{
				enableControls(true,false);
				m_edit.Text = m_triggerInteractor.Comment;
			}
			else
			{
				enableControls(false,false);
				clearControls();
			}
		}
		
		~TriggerComment()
		{
			m_triggerInteractor = null;
		}
		
		// When the trigger Comment changes, update the Trigger.
		private void onCommentChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// With no trigger bound, the typed text is not stored anywhere.
			if (m_triggerInteractor != null)
				m_triggerInteractor.Comment = m_edit.Text;
		}
	}
}
