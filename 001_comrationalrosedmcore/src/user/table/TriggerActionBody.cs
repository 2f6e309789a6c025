/*
 * Builds the labelled, multi-line action-body editor on a tab page and keeps it in step with one
 * trigger. The constructor places a label and a text box below the given position, sizing the box
 * from resources and from what the schema's database supports. load binds a trigger and copies its
 * ActionBody into the box. Leaving the box writes the text back, and each text change calls
 * onDataChange.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
using IEntityInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ITriggerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction;
using System;

namespace com.rational.rose.dm.core.user.table
{
	public class TriggerActionBody : GUIElement
	{
		/// <summary>
		/// Total vertical space taken by the label, the edit box and a 5-pixel gap. With a 13-pixel
		/// label and the 148-pixel box from the constructor example, Height is 166.
		/// </summary>
		public virtual int Height
		{
			get
			{
				int totalHeight = m_label.Height + m_edit.Height + 5;
				return totalHeight;
			}
			
		}
		
		private struct ControlPropertyConsts_Fields
		{
			public const int LABEL_WIDTH = 61;
			public const int LABEL_HEIGHT = 13;
			public const int EDIT_TAB_INDEX = 7;
		}
		
		private struct ElementConsts_Fields
		{
			public const int EDIT_WIDTH_DELTA = 10;
			public const int EDIT_OFFSET_Y = 2;
		}
		private System.Windows.Forms.TextBox m_edit;
		private System.Windows.Forms.Label m_label;
		private ITriggerInteraction m_triggerInteractor;
		/// <summary>
		/// Kept so the read-only path of enableControls can detach the same delegate the
		/// constructor attached.
		/// </summary>
		private System.EventHandler m_onLeaveActionBodyHandler;
		
		public TriggerActionBody(System.Windows.Forms.TabPage theTabPage, System.Drawing.Point elementPosition, IEntityInteraction interactor)
		{
			m_label = new System.Windows.Forms.Label();
			m_edit = new System.Windows.Forms.TextBox();
			ResourceLoader rLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label.Location = elementPosition;
			m_label.Size = new System.Drawing.Size(rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGACTBODY_LABEL_WIDTH, 61), rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGACTBODY_LABEL_HEIGHT, 13));
			m_label.TabStop = false;
			m_label.TabIndex = 37;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ACTION_BODY_LABEL_TEXT);
			m_label.AutoSize = true;
			
			// The box starts 17 pixels below the label's top: 13 for the label plus a 4-pixel gap.
			// Point is a struct, so changing editPosition leaves elementPosition as it was.
			System.Drawing.Point editPosition = elementPosition;
			editPosition.Y = editPosition.Y + 13 + 4;
			// The box grows for each feature the database lacks. With the shown defaults, a
			// database lacking both gets 35 + 100 + 13 = 148 pixels, and one supporting both keeps
			// 35.
			int editHeight = rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGACTBODY_EDIT_HEIGHT, 35);
			if (!interactor.Schema.Database.querySupportsPerColumnUpdateTrigger())
				editHeight += rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGACTBODY_EDIT_HEIGHT_DELTA1, 100);
			if (!interactor.Schema.Database.querySupportsTableTriggerReference())
				editHeight += rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGACTBODY_EDIT_HEIGHT_DELTA2, 13);
			m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			m_edit.Location = editPosition;
			m_edit.Multiline = true;
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGACTBODY_EDIT_WIDTH_DELTA, 10), editHeight);
			m_edit.TabStop = true;
			m_edit.TabIndex = 38;
			m_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// Tab and Enter are typed into the body instead of moving focus or pressing a default
			// button.
			m_edit.AcceptsTab = true;
			m_edit.AcceptsReturn = true;
			m_edit.Leave += m_onLeaveActionBodyHandler = new System.EventHandler(this.onLeaveActionBody);
			m_edit.TextChanged += new System.EventHandler(this.onDataChange);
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
			// Read-only keeps the box enabled so its text can still be scrolled and copied, but
			// drops the write-back handler. Nothing here resets ReadOnly or reattaches the
			// handler, so a later load with a trigger stays read-only.
			if (readOnlyModel)
			{
				m_edit.ReadOnly = true;
				m_edit.BackColor = System.Drawing.SystemColors.Control;
				m_edit.Leave -= m_onLeaveActionBodyHandler;
			}
			else
			{
				m_label.Enabled = enable;
				m_edit.Enabled  = enable;
				m_edit.BackColor = enable?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
		}
		
		public override void  load(IInteraction interactor)
		{
			// A null interactor stays null after the cast, while a non-trigger interaction makes
			// the cast throw InvalidCastException. Setting Text raises TextChanged, so loading a
			// different body also calls onDataChange.
			m_triggerInteractor = (ITriggerInteraction) interactor;
			if (interactor != null)
			{
				enableControls(true,false);
				m_edit.Text = m_triggerInteractor.ActionBody;
			}
			else
			{
				enableControls(false,false);
				clearControls();
			}
		}
		
		public override void  init()
		{
			// Adding bottom anchoring makes the box stretch with the page's height as well as its
			// width.
			m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
		}
		
		~TriggerActionBody()
		{
			m_triggerInteractor = null;
		}
		
		private void onLeaveActionBody(System.Object source, System.EventArgs event_Renamed)
		{
			// Writes only when focus leaves and a trigger is loaded, because the handler stays
			// attached while the box is disabled.
			if (m_triggerInteractor != null)
				m_triggerInteractor.ActionBody = m_edit.Text;
		}
	}
}
