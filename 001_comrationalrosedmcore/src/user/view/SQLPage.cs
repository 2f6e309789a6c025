/*
 * Builds a tab page whose multiline box shows the SQL of the view interaction set on the page.
 * Entering the page reloads the statement when an interaction is set, and leaving the box writes
 * edited text back and raises a data-change event. Once enableElements reports a read-only model,
 * the box stays read-only whatever later calls pass.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary>
	/// The view's SQL statement, which the view keeps up to date as its members, columns, joins and
	/// where clause change; it is read again each time the page is shown, and an edited statement
	/// is written back to the view when focus leaves the box.
	/// </summary>
	public class SQLPage : PropertyPage
	{
		private struct PageConsts_Fields
		{
			public const int ELEMENT_SPACING = 5;
			public const int LABEL_HEIGHT = 16;
		}
		
		private static int HELP_TOPIC_ID = 312;
		private TextBox m_edit;
		private bool m_isReadOnlyModel;
		
		public SQLPage(TabControl theTabControl):base()
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// With deltas of 10 and 24, a 400x300 tab control gives a 390x276 page.
			Width = theTabControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			int spacing = PageConsts_Fields.ELEMENT_SPACING;
			
			Label label = new Label();
			label.Location = new Point(spacing, spacing);
			label.AutoSize = true;
			label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.SQL_LABEL_TEXT);
			
			m_edit = new TextBox();
			m_edit.Location = new Point(spacing, spacing + PageConsts_Fields.LABEL_HEIGHT);
			// The box fills the page under the label with a 5-pixel margin. On a 390x276 page it
			// is 380 wide and 276 - 10 - 16 = 250 high, and its anchors let it grow with the page.
			m_edit.Size = new Size(Width - 2 * spacing, Height - 2 * spacing - PageConsts_Fields.LABEL_HEIGHT);
			m_edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_edit.Multiline = true;
			m_edit.AcceptsReturn = true;
			m_edit.ScrollBars = ScrollBars.Both;
			m_edit.WordWrap = false;
			m_edit.Leave += new EventHandler(onLeaveEdit);
			
			Controls.Add(label);
			Controls.Add(m_edit);
			Enter += new EventHandler(onEnterPage);
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.SQL_TAB_TEXT);
			theTabControl.Controls.AddRange(new Control[]{this});
		}
		
		public override void  enableElements(bool enable, bool readOnlyModel)
		{
			base.enableElements(enable, readOnlyModel);
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_edit.ReadOnly = m_isReadOnlyModel || !enable;
		}
		
		protected internal override void  internalLoad()
		{
			// The cast assumes a view interaction. With none set, reading SQL throws, which is why
			// onEnterPage returns early on null.
			m_edit.Text = ((IViewInteraction) m_interactor).SQL;
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		
		private void  onEnterPage(Object source, EventArgs event_Renamed)
		{
			if (m_interactor == null)
				return ;
			internalLoad();
		}
		
		private void  onLeaveEdit(Object source, EventArgs event_Renamed)
		{
			IViewInteraction view = (IViewInteraction) m_interactor;
			// The comparison keeps a focus change without edits from writing the view or raising a
			// data change.
			if (view != null && !m_edit.ReadOnly && m_edit.Text != view.SQL)
			{
				view.SQL = m_edit.Text;
				onDataChange(this, new DataChangeEvent());
			}
		}
	}
}
