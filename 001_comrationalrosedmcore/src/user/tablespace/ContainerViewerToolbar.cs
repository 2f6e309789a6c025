/*
 * Creates the flat two-button toolbar for the container viewer, with a New button followed by a
 * Delete button, each given a localized bitmap and tooltip. It adds itself to the given control,
 * pinned to that control's top right corner. Its tooltips also serve as the identity the viewer
 * uses to tell the two buttons apart.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace {
	/// <summary>
	/// Summary description for ContainerViewerToolbar.
	/// </summary>
	public class ContainerViewerToolbar : ToolBar {
		private Bitmap m_insertBitmap;
		private Bitmap m_deleteBitmap;

		public ContainerViewerToolbar(Control theControl, Point elementPosition) {
			ToolBarButton			newButton =  new ToolBarButton() ;
			ToolBarButton			deleteButton =  new ToolBarButton() ;
			ImageList				tmpImageList =  new ImageList() ;
			tmpImageList.ImageSize = new Size(16, 15);
			ResourceLoader			theResourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			m_insertBitmap = theResourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.INSERT_BITMAP);
			// Images.Add returns the index of the added image, so the first button gets 0 and the
			// second gets 1.
			newButton.ImageIndex= tmpImageList.Images.Add(m_insertBitmap, System.Drawing.Color.Empty);
			newButton.ToolTipText = theResourceLoader.queryString(LocalizedResourcesConsts_Fields.NEW_TOOLTIP);
			newButton.Enabled = true;

			m_deleteBitmap = theResourceLoader.queryBitmap(LocalizedResourcesConsts_Fields.DELETE_BITMAP);
			deleteButton.ImageIndex = tmpImageList.Images.Add(m_deleteBitmap, System.Drawing.Color.Empty);
			deleteButton.ToolTipText = theResourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_TOOLTIP);
			deleteButton.Enabled = true;

			// X is measured back from the control's right edge. For a 400-pixel-wide control and
			// an offset of 53, the toolbar starts at 347, and the top-right anchor keeps that gap
			// when the control resizes.
			this.Location = new Point(theControl.Width - theResourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTTOOLBAR_WIDTH_OFFSET, 53), elementPosition.Y);
			this.Size = new Size(theResourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTTOOLBAR_BAR_SIZE_X, 48), theResourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_CONTTOOLBAR_BAR_SIZE_Y, 22));
			Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Appearance = ToolBarAppearance.Flat;
			Divider = false;
			Dock = DockStyle.None;
			ImageList = tmpImageList;
			TabIndex = 28;
			Wrappable = false;

			Buttons.Clear();
			Buttons.AddRange(new ToolBarButton[]{newButton, deleteButton});
			ShowToolTips = true;

			theControl.Controls.Add(this);
		}

	public virtual void  dispose()	{
		// Frees the GDI handles obtained from GetHbitmap before disposing the toolbar itself.
		Win32Api.Gdi32.DeleteObject(m_insertBitmap.GetHbitmap().ToInt32());
		Win32Api.Gdi32.DeleteObject(m_deleteBitmap.GetHbitmap().ToInt32());

		base.Dispose();
	}

		~ContainerViewerToolbar() {
		}

	}
}
