/*
 * Builds the final page of the reverse-engineering wizard: a bold title, a description, and a
 * small warning icon with warning text. All four controls are created hidden on the panel passed
 * to the constructor. Texts, the icon and the title font come from the shared resource loader.
 * Each position and size is also read from the loader by key, with the matching
 * ControlPropertyConsts number passed as the second argument of queryInteger. show reveals the
 * controls and hide conceals them again, so the controls stay on the panel and only their
 * visibility changes.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using Win32Api = com.rational.rose.dm.core.user.Win32Api;
using IWizardPage = com.rational.rose.dm.core.user.foundation.IWizardPage;
namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	
	public class CompletionPage : IWizardPage
	{
		/// <summary>
		/// Both header strings are empty for this page, whereas the progress page loads its header
		/// texts from resources.
		/// </summary>
		public virtual System.String HeaderTitle
		{
			get
			{
				return "";
			}
			
		}
		public virtual System.String HeaderSubtitle
		{
			get
			{
				return "";
			}
			
		}
		public virtual int NextPage
		{
			get
			{
				return 0;
			}
			
		}
		/// <summary>
		/// The value is the REWizardSheet id 6, under which the progress page is registered,
		/// although querySupportsBackButton reports no Back support.
		/// </summary>
		public virtual int PreviousPage
		{
			get
			{
				return REWizardSheet.PROGRESS_BAR_PAGE;
			}
			
		}
		public virtual bool AutoForward
		{
			get
			{
				return false;
			}
			
		}

		/// <summary>
		/// Layout numbers in pixels, relative to the panel. The title spans y 16 to 76 (16 + 60)
		/// and the description starts below it at 85. The 16-pixel icon sits at (5, 125), and the
		/// warning text starts at x 30, y 127, just right of the icon's edge at 21 (5 + 16).
		/// </summary>
		private struct ControlPropertyConsts_Fields{
			public static readonly int TITLE_SIZE_X = 275;
			public static readonly int TITLE_SIZE_Y = 60;
			public static readonly int TITLE_LOCATION_X = 5;
			public static readonly int TITLE_LOCATION_Y = 16;
			public static readonly int TITLE_TAB_INDEX = 2;
			public static readonly int TITLE_FONT_SIZE = 12;
			public static readonly int DESCRIPTION_SIZE_X = 275;
			public static readonly int DESCRIPTION_SIZE_Y = 40;
			public static readonly int DESCRIPTION_LOCATION_X = 5;
			public static readonly int DESCRIPTION_LOCATION_Y = 85;
			public static readonly int DESCRIPTION_TAB_INDEX = 4;
			public static readonly int WARNING_PICTUREBOX_SIZE_X = 16;
			public static readonly int WARNING_PICTUREBOX_SIZE_Y = 16;
			public static readonly int WARNING_PICTUREBOX_LOCATION_X = 5;
			public static readonly int WARNING_PICTUREBOX_LOCATION_Y = 125;
			public static readonly int WARNING_PICTUREBOX_TAB_INDEX = 6;
			public static readonly int WARNING_SIZE_X = 250;
			public static readonly int WARNING_SIZE_Y = 100;
			public static readonly int WARNING_LOCATION_X = 30;
			public static readonly int WARNING_LOCATION_Y = 127;
			public static readonly int WARNING_TAB_INDEX = 8;
		}
		/// <summary>
		/// Picture box that keeps a reference to the page that created it, and whose Dispose
		/// releases the control through the base class's Dispose(true).
		/// </summary>
		[System.ComponentModel.ToolboxItem(true)]
		internal class DisposableIconPictureBox : System.Windows.Forms.PictureBox
		{
			public DisposableIconPictureBox(CompletionPage enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(CompletionPage enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public CompletionPage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private CompletionPage enclosingInstance;
			public void  Dispose()
			{
				base.Dispose(true);
			}
		}
		private System.Windows.Forms.Label m_title;
		private System.Windows.Forms.Label m_description;
		private System.Windows.Forms.PictureBox m_warningPictureBox;
		private System.Windows.Forms.Label m_warning;
		
		/// <summary>
		/// control is the panel that receives all four controls. A null control makes the Add calls
		/// at the end throw, after every control has already been built and configured.
		/// </summary>
		public CompletionPage(System.Windows.Forms.Control control)
		{
			// default colors and fonts
			m_title = new System.Windows.Forms.Label();
			m_description = new System.Windows.Forms.Label();
			m_warningPictureBox = new DisposableIconPictureBox(this);
			m_warning = new System.Windows.Forms.Label();

			com.rational.rose.dm.util.resources.ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
			
			// The font family name and size both come from resources. With GraphicsUnit.Pixel the
			// size is in pixels, not points, so the default 12 draws a 12-pixel bold title.
			m_title.Font = new System.Drawing.Font(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMPLETION_PAGE_TITLE_FONT), GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.WIZARD_TITLE_FONT_SIZE, ControlPropertyConsts_Fields.TITLE_FONT_SIZE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			m_title.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_TITLE_LOC_X, ControlPropertyConsts_Fields.TITLE_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_TITLE_LOC_Y, ControlPropertyConsts_Fields.TITLE_LOCATION_Y));
			// Size(Point) takes the width from X and the height from Y, so the defaults give a 275
			// by 60 box.
			m_title.Size = new System.Drawing.Size(new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_TITLE_SIZE_X, ControlPropertyConsts_Fields.TITLE_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_TITLE_SIZE_Y, ControlPropertyConsts_Fields.TITLE_SIZE_Y)));
			m_title.TabIndex = ControlPropertyConsts_Fields.TITLE_TAB_INDEX;
			// TabStop false keeps keyboard focus off the label. TabIndex then only fixes its order
			// among the panel's controls.
			m_title.TabStop = false;
			m_title.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_COMPLETION_PAGE_TITLE_TEXT);
			// Every control starts hidden and is revealed only when show runs for this page.
			m_title.Visible = false;
			
			m_description.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_DESCR_LOC_X, ControlPropertyConsts_Fields.DESCRIPTION_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_DESCR_LOC_Y, ControlPropertyConsts_Fields.DESCRIPTION_LOCATION_Y));
			m_description.Size = new System.Drawing.Size(new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_DESCR_SIZE_X, ControlPropertyConsts_Fields.DESCRIPTION_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_DESCR_SIZE_Y, ControlPropertyConsts_Fields.DESCRIPTION_SIZE_Y)));
			m_description.TabIndex = ControlPropertyConsts_Fields.DESCRIPTION_TAB_INDEX;
			m_description.TabStop = false;
			m_description.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_COMPLETION_PAGE_DESCRIPTION_TEXT);
			m_description.Visible = false;

			// The icon box is painted with the Window system colour, unlike the progress page's
			// icon, which uses Control.
			m_warningPictureBox.BackColor = System.Drawing.SystemColors.Window;
			m_warningPictureBox.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_PBOX_LOC_X, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_PBOX_LOC_Y, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_LOCATION_Y));
			m_warningPictureBox.Size = new System.Drawing.Size(new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_PBOX_SIZE_X, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_PBOX_SIZE_Y, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_SIZE_Y)));
			m_warningPictureBox.TabIndex = ControlPropertyConsts_Fields.WARNING_PICTUREBOX_TAB_INDEX;
			m_warningPictureBox.TabStop = false;
			m_warningPictureBox.Visible = false;
			// The icon is converted with ToBitmap because PictureBox.Image takes an Image and an
			// Icon is not one.
			m_warningPictureBox.Image = GUIResources.queryGUIResources().queryResourceLoader().queryIcon(LocalizedResourcesConsts_Fields.WARNING_SMALL_ICON).ToBitmap();
			// CenterImage centres the bitmap in the 16 by 16 box without scaling, so a larger
			// bitmap is clipped at the edges.
			m_warningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			m_warning.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_WRNG_LOC_X, ControlPropertyConsts_Fields.WARNING_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_WRNG_LOC_Y, ControlPropertyConsts_Fields.WARNING_LOCATION_Y));
			m_warning.Size = new System.Drawing.Size(new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_WRNG_SIZE_X, ControlPropertyConsts_Fields.WARNING_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_COMPLPAGE_WRNG_SIZE_Y, ControlPropertyConsts_Fields.WARNING_SIZE_Y)));
			m_warning.TabIndex = ControlPropertyConsts_Fields.WARNING_TAB_INDEX;
			m_warning.TabStop = false;
			m_warning.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_COMPLETION_PAGE_WARNING_TEXT);
			m_warning.Visible = false;
			
			// Register controls with the panel so they get deleted and unloaded when the wizard is finished.
			control.Controls.Add(m_title);
			control.Controls.Add(m_description);
			control.Controls.Add(m_warningPictureBox);
			control.Controls.Add(m_warning);
		}
		
		/// <summary>
		/// Makes all four controls visible and returns true with no condition. Nothing here can
		/// make the page refuse to show.
		/// </summary>
		public virtual bool show(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
		{
			m_title.Visible = true;
			m_description.Visible = true;
			m_warningPictureBox.Visible = true;
			m_warning.Visible = true;
			
			return true;
		}
		
		public virtual void  hide(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
		{
			m_title.Visible = false;
			m_description.Visible = false;
			m_warningPictureBox.Visible = false;
			m_warning.Visible = false;
		}
		
		/// <summary>
		/// This method and the next two all return false, so the page offers no Back, Cancel or
		/// resizing support.
		/// </summary>
		public virtual bool querySupportsBackButton()
		{
			return false;
		}
		
		public virtual bool querySupportsCancelButton()
		{
			return false;
		}
		
		public virtual bool querySupportsResizing()
		{
			return false;
		}

		/// <summary>
		/// Nothing on this page takes input, so validation always passes.
		/// </summary>
		public virtual bool validateData(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
		{
			return true;
		}
	}
}
