/*
 * Shows the names of the tables in a tablespace as a read-only, alphabetically sorted list that
 * fills the rest of a tab page. load clears the list and, when given an interactor, adds each
 * table name from its iterator; nothing is written back. Items cannot be selected and
 * enableControls does nothing, so the list looks the same in every state.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace 
{
	public class TableList : GUIElement
	{
		public TableList(TabPage theTabPage, Point elementPosition)
			: base()
		{
			m_listBox = new ListBox();
			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();

			m_listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_listBox.Location = elementPosition;
			// Size is the page size minus resource deltas, which default to 10 and 6. For a 300 by
			// 250 page with Y at 7, the list is 290 by 237. The anchors then keep those margins
			// when the page resizes.
			m_listBox.Size = new Size(theTabPage.Width - loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TBLLIST_LIST_WIDTH_DELTA, 10),
									  theTabPage.Height - elementPosition.Y -
									  loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TBLLIST_LIST_HEIGHT_DELTA, 6));
			m_listBox.TabStop = true;
			m_listBox.TabIndex = 38;
			m_listBox.IntegralHeight = false;
			m_listBox.BackColor = SystemColors.Control;
			m_listBox.SelectionMode = SelectionMode.None;
			m_listBox.Sorted = true;
			theTabPage.Controls.Add(m_listBox);
			enableControls(true, false);
		}

		public override void clearControls()
		{
			m_listBox.Items.Clear();
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction)interactor;
			ITableIterator tableIterator = null;
			m_listBox.Items.Clear();
			// A null interactor leaves the list empty instead of failing; the cast above lets null
			// through.
			if (interactor != null)
			{

				tableIterator = m_interactor.Tables;

				while (tableIterator.hasMore())
					m_listBox.Items.Add(tableIterator.next().Name);
			}
		}

		public override void init()
		{
			m_listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		}

		~TableList()
		{
			m_interactor = null;
		}


		private ListBox m_listBox;
		private ITablespaceInteraction m_interactor;
	}
}
