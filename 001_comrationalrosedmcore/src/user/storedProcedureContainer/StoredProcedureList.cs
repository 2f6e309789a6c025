/*
 * Shows a label with a list box under it, filled with the names of the stored procedures that a
 * container holds. The constructor places both controls at the given position and adds them to the
 * tab page. load empties the list and refills it from the interactor's stored procedure iterator.
 * Height adds the two controls' heights, so a page can place the next element below the list.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IStoredProcedureContainerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureContainerInteraction;
using IStoredProcedureIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IStoredProcedureIterator;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.storedProcedureContainer
{
	/// <summary>
	/// Read-only list of the stored procedures the container holds.
	/// </summary>
	public class StoredProcedureList : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int LABEL_HEIGHT = 16;
			public const int LIST_HEIGHT = 120;
			public const int LIST_WIDTH_DELTA = 10;
		}
		
		private Label m_label;
		private ListBox m_list;
		
		public virtual int Height
		{
			get
			{
				// With the constants this is 16 plus 120, or 136, unless the controls were
				// resized.
				return m_label.Height + m_list.Height;
			}
		}
		
		public StoredProcedureList(TabPage theTabPage, ref Point elementPosition)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label = new Label();
			m_list = new ListBox();
			m_label.Location = elementPosition;
			// The width runs from the element's x to the page's right edge, less 10; for example,
			// a 330-wide page at x=5 gives 315.
			m_label.Size = new Size(theTabPage.Width - elementPosition.X - ElementConsts_Fields.LIST_WIDTH_DELTA, ElementConsts_Fields.LABEL_HEIGHT);
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURES_LABEL_TEXT);
			// The list starts directly under the label, LABEL_HEIGHT (16) pixels lower.
			m_list.Location = new Point(elementPosition.X, elementPosition.Y + ElementConsts_Fields.LABEL_HEIGHT);
			m_list.Size = new Size(theTabPage.Width - elementPosition.X - ElementConsts_Fields.LIST_WIDTH_DELTA, ElementConsts_Fields.LIST_HEIGHT);
			// Anchored left and right, so the list widens and narrows with the page.
			m_list.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_list.TabIndex = 30;
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_list);
		}
		
		public override void  load(IInteraction interactor)
		{
			// Cleared first, so a second load does not append the names again.
			m_list.Items.Clear();
			// The direct cast throws InvalidCastException if the interactor is not a stored
			// procedure container interaction.
			IStoredProcedureIterator procedures = ((IStoredProcedureContainerInteraction) interactor).StoredProcedures;
			while (procedures.hasMore())
				m_list.Items.Add(procedures.next().Name);
		}
	}
}
