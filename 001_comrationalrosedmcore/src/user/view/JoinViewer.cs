/*
 * Groups a "Join:" label, a join list and its insert/delete toolbar on a parent control, all
 * placed relative to one given position. All three are shown or hidden together depending on
 * whether the interactor reports FROM information. Clearing and enabling do nothing. The reported
 * height is the toolbar's plus the list's, which a page can use to place the next element.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{

	/// <summary>
	/// Summary description for JoinViewer.
	/// </summary>
	public class JoinViewer : GUIElement
	{
		/// <summary>
		/// For example, a toolbar 22 high and a list 75 high give 97.
		/// </summary>
		public virtual int Height
		{
			get
			{
				int height = m_toolbar.Height + m_joinList.Height;
				return height;
			}
			
		}
		private Label m_label;
		private JoinList m_joinList;
		private JoinViewerToolbar m_toolbar;
		
		/// <summary>
		/// Join Viewer constructor 
		/// </summary>
		public JoinViewer(Control theControl, Point elementPosition)
		{
			m_label = new Label();
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// By default the label sits 8 pixels below the given position.
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINVIEWER_LABEL_OFFSET_Y, 8));
			m_label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINVIEWER_LABEL_SIZE_X, 200), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINVIEWER_LABEL_SIZE_Y, 13));
			m_label.TabIndex = 24;
			m_label.TabStop = false;
			// The ampersand makes J the label's access key, which moves focus to the next control
			// in tab order; the label is 24 and the list 26.
			m_label.Text = "&Join:";
			theControl.Controls.Add(m_label);
			// By default the list starts 23 pixels below the position, under the label and toolbar
			// row.
			m_joinList = new JoinList(theControl, new System.Drawing.Point(elementPosition.X, elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINVIEWER_JOINLIST_OFFSET_Y, 23)));
			// The toolbar gets the same position and works out its own right-aligned X from the
			// parent width.
			m_toolbar = new JoinViewerToolbar(theControl, elementPosition);
		}
		
		/// <summary>
		/// Nothing to clear for this element
		/// </summary>
		public override void  clearControls()
		{
		}
		
		/// <summary>
		/// The controls of this element are not enabled or disabled
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
		}
		
		/// <summary>
		/// Load the existing information into the dialog box. 
		/// </summary>
		public override void  load(IInteraction interactor)
		{
			// The cast requires an IViewInteraction; the three controls' visibility follows this
			// single flag.
			if (((IViewInteraction) interactor).queryIsFromInfoAvailable())
			{
				m_label.Visible = true;
				m_joinList.Visible = true;
				m_toolbar.Visible = true;
			}
			else
			{
				m_label.Visible = false;
				m_joinList.Visible = false;
				m_toolbar.Visible = false;
			}
		}
		static JoinViewer()
		{
		}
	}
}
