/*
 * Builds a flat, top-docked toolbar with five image buttons and a separator, each image and
 * tooltip taken from localized resources. Every bitmap goes both into an image list, whose
 * returned index becomes the button's ImageIndex, and into m_bitmaps, which dispose later walks to
 * call Gdi32.DeleteObject before disposing the toolbar. All button clicks go to the single handler
 * passed to the constructor.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
    using Gdi32 = com.rational.rose.dm.core.user.Win32Api.Gdi32;

	public class CompareToolBar:ToolBar
	{
		/// <summary>
		/// Keeps each loaded bitmap so dispose can reach it; five are added, below the initial
		/// capacity of ten.
		/// </summary>
		private ArrayList m_bitmaps;

		public CompareToolBar(ToolBarButtonClickEventHandler eventHandler)
		{
			m_bitmaps = new ArrayList(10);
			
			ToolBarButton importButton = new ToolBarButton();
			ToolBarButton exportButton = new ToolBarButton();
			ToolBarButton deleteButton = new ToolBarButton();
			ToolBarButton ignoreButton = new ToolBarButton();
			ToolBarButton saveButton = new ToolBarButton();
			ToolBarButton seperator = new ToolBarButton();
			
			ImageList imageList = new ImageList();
			// The ImageList draws every image at 16 by 16 pixels, whatever the bitmap's own size.
			imageList.ImageSize = new Size(16, 16);
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			//
			// importButton
			//
			Bitmap importBMP = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.IMPORT_SYNC_ITEM_BITMAP);
			m_bitmaps.Add(importBMP);
			// Images.Add returns the new image's position, 0 for this first one, and the button
			// keeps it as ImageIndex.
			importButton.ImageIndex = imageList.Images.Add(importBMP, System.Drawing.Color.Empty);
			importButton.ToolTipText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IMPORT_TOOLTIP);
			importButton.Enabled = true;
			
			//
			// exportButton
			//
			Bitmap exportBMP = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.EXPORT_SYNC_ITEM_BITMAP);
			m_bitmaps.Add(exportBMP);
			exportButton.ImageIndex = imageList.Images.Add(exportBMP, System.Drawing.Color.Empty);
			exportButton.ToolTipText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.EXPORT_TOOLTIP);
			exportButton.Enabled = true;
			
			//
			// deleteButton
			//
			Bitmap deleteBMP = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.DELETE_SYNC_ITEM_BITMAP);
			m_bitmaps.Add(deleteBMP);
			deleteButton.ImageIndex = imageList.Images.Add(deleteBMP, System.Drawing.Color.Empty);
			deleteButton.ToolTipText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP);
			deleteButton.Enabled = true;
			
			//
			// ignoreButton
			//
			Bitmap ignoreBMP = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.IGNORE_SYNC_ITEM_BITMAP);
			m_bitmaps.Add(ignoreBMP);
			ignoreButton.ImageIndex = imageList.Images.Add(ignoreBMP, System.Drawing.Color.Empty);
			ignoreButton.ToolTipText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.IGNORE_TOOLTIP);
			ignoreButton.Enabled = true;
			
			//
			// saveButton
			//
			Bitmap saveBMP = resourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.SAVE_BITMAP);
			m_bitmaps.Add(saveBMP);
			// The save image is added last, at index 4, though its button is shown first.
			saveButton.ImageIndex = imageList.Images.Add(saveBMP, System.Drawing.Color.Empty);
			saveButton.ToolTipText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.SAVE_TOOLTIP);
			saveButton.Enabled = true;
			
			//
			// seperator
			//
			seperator.Style = ToolBarButtonStyle.Separator;
			
			//
			// toolBar
			//
			Appearance = ToolBarAppearance.Flat;
			AutoSize = true;
			Divider = true;
			Dock = System.Windows.Forms.DockStyle.Top;
			ImageList = imageList;
			TabIndex = 1;
			Wrappable = false;
			// Clicks on any button reach this one handler, which identifies the button through
			// ToolBarButtonClickEventArgs.Button.
			ButtonClick += eventHandler;
			
			//
			// Toolbar buttons
			//
			Buttons.Clear();
			// Display order differs from creation order; images stay matched because each button
			// carries its own ImageIndex.
			Buttons.AddRange(new ToolBarButton[]{saveButton, seperator, importButton, exportButton, deleteButton, ignoreButton});
			ShowToolTips = true;
		}
		/// <summary>
		/// Calling Dispose alone skips the bitmap loop, so this lowercase method is the one that
		/// runs Gdi32.DeleteObject for each stored bitmap before the toolbar itself is disposed.
		/// </summary>
		public virtual void dispose()
		{
			for (int x = 0; x < m_bitmaps.Count; x++)
				Gdi32.DeleteObject(((Bitmap) m_bitmaps[x]).GetHbitmap().ToInt32());
			Dispose();
		}
	}
}
