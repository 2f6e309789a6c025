using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;
using static com.rational.rose.dm.core.user.Win32Api;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> ViewColumnViewerToolbar class
	/// 
	/// This class sets up a toolbar and its elements for the view column grid where the
	/// different editing functions are located.
	/// </summary>
	
	public class ViewColumnViewerToolbar:ToolBar
	{
		/// <summary>Holds references to the bitmaps used by the grid </summary>
		private ArrayList m_bitmaps;
		
		/// <summary> Default ViewColumnViewerToolbar constructor for ViewColumnViewerToolbar class
		/// 
		/// This constructor creates a view column viewer toolbar element. 
		/// </summary>
		/// <param name="theControl">The parent GUI control for this component</param>
		/// <param name="elementPosition">The position of this component</param>
		public ViewColumnViewerToolbar(Control theControl, Point elementPosition):base()
		{
			// Each bitmap is kept here as well as in the image list so dispose can release its GDI
			// handle later.
			m_bitmaps = new ArrayList(10);
			ToolBarButton insertButton = new ToolBarButton();
			ToolBarButton deleteButton = new ToolBarButton();
			ToolBarButton upButton = new ToolBarButton();
			ToolBarButton downButton = new ToolBarButton();

			ImageList imageList = new ImageList();

			// Every bitmap added below is scaled to 16 by 15 pixels by the image list.
			imageList.ImageSize = new Size(16, 15);

			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			
			// Create insert button
			Bitmap insertBitmap = (Bitmap) loader.queryBitmap(LocalizedResourcesConsts_Fields.INSERT_BITMAP);
			m_bitmaps.Add(insertBitmap);
			// ImageIndex takes the position returned by Add, so the button images stay right even
			// if the order of the Add calls changes.
			insertButton.ImageIndex = imageList.Images.Add(insertBitmap, System.Drawing.Color.Empty);
			insertButton.ToolTipText = loader.queryString(LocalizedResourcesConsts_Fields.INSERT_COLUMN_TOOLTIP);
			insertButton.Enabled = true;
			
			// Create delete button
			Bitmap deleteBitmap = (Bitmap) loader.queryBitmap(LocalizedResourcesConsts_Fields.DELETE_BITMAP);
			m_bitmaps.Add(deleteBitmap);
			deleteButton.ImageIndex = imageList.Images.Add(deleteBitmap, System.Drawing.Color.Empty);
			deleteButton.ToolTipText = loader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP);
			deleteButton.Enabled = true;

			// Create the up button
			Bitmap upBitmap = (Bitmap) loader.queryBitmap(LocalizedResourcesConsts_Fields.UP_ARROW_BITMAP);
			m_bitmaps.Add(upBitmap);
			upButton.ImageIndex = imageList.Images.Add(upBitmap, System.Drawing.Color.Empty);
			upButton.ToolTipText = loader.queryString(LocalizedResourcesConsts_Fields.MOVE_UP_TOOLTIP);
			upButton.Enabled = true;
			
			// Create the down button
			Bitmap downBitmap = (Bitmap) loader.queryBitmap(LocalizedResourcesConsts_Fields.DOWN_ARROW_BITMAP);
			m_bitmaps.Add(downBitmap);
			downButton.ImageIndex = imageList.Images.Add(downBitmap, System.Drawing.Color.Empty);
			downButton.ToolTipText = loader.queryString(LocalizedResourcesConsts_Fields.MOVE_DOWN_TOOLTIP);
			downButton.Enabled = true;

			// The toolbar is placed against the right edge of the parent: with a parent 400 wide
			// and the default offset of 101, X is 299. Resource values override the defaults of
			// 101, 96 and 22.
			Location = new Point(theControl.Width - loader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_TOOLBAR_LOC_OFFSET_X, 101), elementPosition.Y);
			Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_TOOLBAR_LOC_WIDTH, 96), loader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_TOOLBAR_LOC_HEIGHT, 22));
			// The right anchor keeps the toolbar against the right edge when the parent resizes,
			// matching the right-relative start position.
			Anchor = (AnchorStyles.Right | AnchorStyles.Top);
			Appearance = ToolBarAppearance.Flat;
			Divider = false;
			Dock = DockStyle.None;
			ImageList = imageList;
			TabIndex = 6;
			Wrappable = false;
			
			Buttons.Clear();
			// The buttons are added as insert, delete, down, up, so the down button sits before
			// the up button; handlers that work by button index must follow this order.
			Buttons.AddRange(new System.Windows.Forms.ToolBarButton[]{insertButton, deleteButton, downButton, upButton});
			
			ShowToolTips = true;
		}

		/// <summary>
		/// Must be called rather than Dispose alone, because it also calls DeleteObject on a handle
		/// from GetHbitmap for each stored bitmap before disposing the toolbar.
		/// </summary>
		public virtual void  dispose()
		{
			// Free the images
			for (int i = 0; i < m_bitmaps.Count; i++)
				Gdi32.DeleteObject(((Bitmap) m_bitmaps[i]).GetHbitmap().ToInt32());
			
			// Dispose 
			this.Dispose();
		}
	}
}
