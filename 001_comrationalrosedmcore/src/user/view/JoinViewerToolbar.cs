/*
 * Provides a flat, non-wrapping toolbar with two image buttons, insert and delete, which have
 * tooltips. It is right-aligned near the top of the parent control and adds itself to that control
 * when built. The button images are bitmaps from the resource loader placed in a 16x15 image list,
 * and the bitmaps are kept in fields so that dispose can pass their GDI handles on for deletion.
 * No button click handling is set up here.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{
	
	/// <summary>
	/// Summary description for JoinViewerToolbar.
	/// </summary>
	public class JoinViewerToolbar : ToolBar
	{
		/// <summary>
		/// Kept for the toolbar's lifetime so dispose can reach both bitmaps.
		/// </summary>
		private Bitmap m_insertBitmap;
		private Bitmap m_deleteBitmap;
		public JoinViewerToolbar(Control theControl, Point elementPosition)
		{
			ToolBarButton insertButton = new ToolBarButton();
			ToolBarButton deleteButton = new ToolBarButton();
			ImageList toolbarImageList = new System.Windows.Forms.ImageList();
			toolbarImageList.ImageSize = new System.Drawing.Size(16, 15);
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_insertBitmap = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.INSERT_BITMAP);
			// Images.Add returns the new image's index, which links the button to its picture.
			insertButton.ImageIndex = toolbarImageList.Images.Add(m_insertBitmap,Color.Empty);
			insertButton.ToolTipText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NEW_TOOLTIP);
			insertButton.Enabled = true;
			m_deleteBitmap = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.DELETE_BITMAP); 
			deleteButton.ImageIndex = toolbarImageList.Images.Add(m_deleteBitmap,Color.Empty);
			deleteButton.ToolTipText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP);
			deleteButton.Enabled = true;
			// A parent 400 wide with the default offset of 53 gives X = 347, on the same Y as the
			// given position. The right anchor then holds that distance from the parent's right
			// edge.
			Location = new Point(theControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINTOOLBAR_LOC_OFFSET_X, 53), elementPosition.Y);
			Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINTOOLBAR_WIDTH, 48), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINTOOLBAR_WIDTH, 22)); 
			this.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			Appearance = ToolBarAppearance.Flat;
			Divider = false;
			// A ToolBar docks to the top by default; without None it would ignore the Location set
			// above.
			this.Dock = DockStyle.None;
			ImageList = toolbarImageList;
			TabIndex = 28;
			Wrappable = false;
			// Clearing first leaves exactly the insert and delete buttons, in that order.
			Buttons.Clear();
			Buttons.AddRange(new ToolBarButton[]{insertButton, deleteButton});
			ShowToolTips = true;
			theControl.Controls.Add(this);
		}
		
		/// <summary>
		/// This is a separate method from the framework Dispose, so the bitmap handles reach
		/// DeleteObject only when code calls dispose explicitly; it then runs the base Dispose.
		/// </summary>
		public virtual void  dispose()
		{
			Win32Api.Gdi32.DeleteObject(m_insertBitmap.GetHbitmap().ToInt32());
			Win32Api.Gdi32.DeleteObject(m_deleteBitmap.GetHbitmap().ToInt32());
			base.Dispose();
		}
		static JoinViewerToolbar()
		{
		}
	}
}
