/*
 * Provides a tab page for editing a stored procedure's body in a large code-style text box. The
 * constructor keeps the procedure interactor, sizes the page from its host minus resource deltas,
 * lays out a label with a box filling the rest, and adds the page to the host. internalLoad copies
 * the body in. Leaving the box writes a changed body back and raises a plain DataChangeEvent.
 * enableElements makes the box read-only when the page is disabled or once a read-only model has
 * been reported.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary>
	/// The stored procedure's action body, its code; the text is written to the procedure when
	/// focus leaves the box.
	/// </summary>
	public class ActionBodyPage : PropertyPage
	{
		private struct PageConsts_Fields
		{
			public const int ELEMENT_SPACING = 5;
			public const int LABEL_HEIGHT = 16;
		}
		
		/// <summary>
		/// The help topic number this page returns from queryHelpTopicID.
		/// </summary>
		private static int HELP_TOPIC_ID = 313;
		private TextBox m_edit;
		private IStoredProcedureInteraction m_procedure;
		private bool m_isReadOnlyModel;
		
		public ActionBodyPage(Control theControl, IStoredProcedureInteraction interactor):base()
		{
			m_procedure = interactor;
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			Width = theControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			int spacing = PageConsts_Fields.ELEMENT_SPACING;
			
			Label label = new Label();
			label.Location = new Point(spacing, spacing);
			label.AutoSize = true;
			label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.ACTION_BODY_LABEL_TEXT);
			
			m_edit = new TextBox();
			m_edit.Location = new Point(spacing, spacing + PageConsts_Fields.LABEL_HEIGHT);
			// The box fills the page inside a 5-pixel margin, below the 16-pixel label row. For
			// example, a 390x300 page gives a box at (5,21), size 380x274.
			m_edit.Size = new Size(Width - 2 * spacing, Height - 2 * spacing - PageConsts_Fields.LABEL_HEIGHT);
			m_edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_edit.Multiline = true;
			m_edit.AcceptsReturn = true;
			// Tab inserts a tab character instead of moving focus. Together with both scroll bars
			// and no word wrap, this keeps code lines intact.
			m_edit.AcceptsTab = true;
			m_edit.ScrollBars = ScrollBars.Both;
			m_edit.WordWrap = false;
			m_edit.Leave += new EventHandler(onLeaveEdit);
			
			Controls.Add(label);
			Controls.Add(m_edit);
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.ACTION_BODY_TAB_TEXT);
			theControl.Controls.Add(this);
		}
		
		public override void  enableElements(bool enable, bool readOnlyModel)
		{
			// The base page handles its own elements first. The body box is managed here because
			// it is not one of those elements.
			base.enableElements(enable, readOnlyModel);
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_edit.ReadOnly = m_isReadOnlyModel || !enable;
		}
		
		protected internal override void  internalLoad()
		{
			m_edit.Text = m_procedure.ActionBody;
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		
		private void  onLeaveEdit(Object source, EventArgs event_Renamed)
		{
			// No write happens when the box is read-only or when the text is unchanged, so passing
			// through the box reports nothing.
			if (!m_edit.ReadOnly && m_edit.Text != m_procedure.ActionBody)
			{
				m_procedure.ActionBody = m_edit.Text;
				// The page itself is the sender, and the event carries no data beyond its type.
				onDataChange(this, new DataChangeEvent());
			}
		}
	}
}
