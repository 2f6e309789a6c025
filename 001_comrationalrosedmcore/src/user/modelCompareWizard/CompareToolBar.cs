using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
    /// <summary>
	/// Provides a specialized toolbar for the compare wizard.
	/// </summary>
	public class CompareToolBar : ToolBar
    {
		////////////////////////////////////////////////////////////////
		// Private data members
		private ArrayList m_bitmaps;	// The bitmaps associated with this toolbar

		/// <summary>
        /// Constructs the toolbar with a save button wired to the given click handler.
		/// </summary>
		public CompareToolBar(ToolBarButtonClickEventHandler eventHandler)
		{
			// initalize
			// 
			m_bitmaps = new ArrayList(10);

			// Create buttons.

            ToolBarButton saveButton = new ToolBarButton();
			ImageList images = new ImageList();
			images.ImageSize = new Size(16, 16);

            // The bitmap is recorded in m_bitmaps so that dispose can release GDI handles for it.
            ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
            Bitmap bmp = loader.queryBitmap(LocalizedResourcesConsts_Fields.SAVE_BITMAP);
			m_bitmaps.Add(bmp);
			// Color.Empty adds the image with no transparent mask colour; Add returns the index
			// the button uses.
			saveButton.ImageIndex  	 	= images.Images.Add(bmp, Color.Empty);
			saveButton.ToolTipText		= loader.queryString(LocalizedResourcesConsts_Fields.SAVE_TOOLTIP);
			saveButton.Enabled 			= true;			

			this.Appearance				= ToolBarAppearance.Flat;
			this.AutoSize 				= true;
			this.Divider 				= true;
			this.Dock 					= DockStyle.Top;
			this.ImageList 				= images;
			this.TabIndex 				= 1;
			this.Wrappable 				= false;
            // Every button click on this toolbar reaches the single handler supplied by the owner.
            this.ButtonClick            += eventHandler;

            this.Buttons.Clear();
            this.Buttons.AddRange(new ToolBarButton[] {saveButton});
			this.ShowToolTips 			= true;
		}

		/// <summary>
		/// Disposes any resources owned by this object.
		/// </summary>
		public virtual void dispose()
		{
			// loop though all the bitmaps to delete the underlying objects.
            for (int i = 0; i < m_bitmaps.Count; i++)
                Win32Api.Gdi32.DeleteObject(((Bitmap)m_bitmaps[i]).GetHbitmap().ToInt32());

		    // The handle cleanup above runs before the control itself is disposed.
		    Dispose();
		}
	}
}
