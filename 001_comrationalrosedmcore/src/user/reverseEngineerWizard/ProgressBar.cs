/*
 * Runs the reverse-engineering step and shows its progress: a message label above a 0-to-100
 * progress bar, plus a large critical icon and warning text that appear only on failure. All four
 * controls are built hidden on the panel passed to the constructor, placed by resource lookups
 * paired with ControlPropertyConsts numbers. show greys out the window's Close item, switches to
 * the wait cursor and reveals the label and bar. It then calls the interactor's commit, passing
 * this page as the IStatusCallback whose update and updateWithMessage move the bar and rewrite the
 * label. When commit returns, show focuses the form's accept button on success or displays the
 * warning pair on failure.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using Win32Api = com.rational.rose.dm.core.user.Win32Api;
using IWizardPage = com.rational.rose.dm.core.user.foundation.IWizardPage;
using IStatusCallback = com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback;
using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
using IReverseEngWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IReverseEngWizardInteraction;
namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	
	public class ProgressBar : IWizardPage, IStatusCallback
	{
		/// <summary>
		/// The header texts are fetched from the resource loader on every read rather than stored.
		/// </summary>
		public virtual System.String HeaderTitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_PROGRESS_BAR_PAGE_HEADER_TITLE);
			}
			
		}
		public virtual System.String HeaderSubtitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_PROGRESS_BAR_PAGE_HEADER_SUBTITLE);
			}
			
		}
		public virtual int NextPage
		{
			get
			{
				return -2;
			}
			
		}
		public virtual int PreviousPage
		{
			get
			{
				return REWizardSheet.SELECT_OPTIONS_PAGE;
			}
			
		}
		public virtual bool AutoForward
		{
			get
			{
				return true;
			}
			
		}

		/// <summary>
		/// Layout numbers in pixels. The label is 13 high at y 0, and the bar starts at y 18,
		/// leaving a 5-pixel gap. The 32 by 32 icon sits at (5, 69), and the warning text starts at
		/// x 57, right of the icon's edge at 37 (5 + 32). The minimum and maximum values fix the
		/// range that every percentDone must stay in.
		/// </summary>
		private struct ControlPropertyConsts_Fields{
			public static readonly int LABEL_SIZE_X = 407;
			public static readonly int LABEL_SIZE_Y = 13;
			public static readonly int LABEL_LOCATION_X = 1;
			public static readonly int LABEL_LOCATION_Y = 0;
			public static readonly int LABEL_TAB_INDEX = 2;
			public static readonly int PROGRESSBAR_SIZE_X = 407;
			public static readonly int PROGRESSBAR_SIZE_Y = 16;
			public static readonly int PROGRESSBAR_LOCATION_X = 1;
			public static readonly int PROGRESSBAR_LOCATION_Y = 18;
			public static readonly int PROGRESSBAR_TAB_INDEX = 4;
			public static readonly int PROGRESSBAR_MINIMUM_VALUE = 0;
			public static readonly int PROGRESSBAR_MAXIMUM_VALUE = 100;
			public static readonly int WARNING_PICTUREBOX_SIZE_X = 32;
			public static readonly int WARNING_PICTUREBOX_SIZE_Y = 32;
			public static readonly int WARNING_PICTUREBOX_LOCATION_X = 5;
			public static readonly int WARNING_PICTUREBOX_LOCATION_Y = 69;
			public static readonly int WARNING_PICTUREBOX_TAB_INDEX = 6;
			public static readonly int WARNING_SIZE_X = 325;
			public static readonly int WARNING_SIZE_Y = 100;
			public static readonly int WARNING_LOCATION_X = 57;
			public static readonly int WARNING_LOCATION_Y = 66;
			public static readonly int WARNING_TAB_INDEX = 8;
		}
		/// <summary>
		/// Picture box holding a reference to the page that created it. Its dispose forwards to the
		/// control's public Dispose.
		/// </summary>
		internal class DisposableIconPictureBox : System.Windows.Forms.PictureBox
		{
			public DisposableIconPictureBox(ProgressBar enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ProgressBar enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public ProgressBar Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ProgressBar enclosingInstance;
			public virtual void  dispose()
			{
				base.Dispose();
			}
		}
		private System.Windows.Forms.Label m_label;
		private System.Windows.Forms.ProgressBar m_progressBar;
		private System.Windows.Forms.PictureBox m_warningPictureBox;
		private System.Windows.Forms.Label m_warning;
		
		/// <summary>
		/// Unlike the completion page, sizes here use the Size(width, height) constructor directly.
		/// A null control throws only at the Add calls at the end.
		/// </summary>
		public ProgressBar(System.Windows.Forms.Control control)
		{
			m_label = new System.Windows.Forms.Label();
			m_progressBar = new System.Windows.Forms.ProgressBar();
			m_warningPictureBox = new DisposableIconPictureBox(this);
			m_warning = new System.Windows.Forms.Label();
			
			com.rational.rose.dm.util.resources.ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_label.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_LABEL_LOC_X, ControlPropertyConsts_Fields.LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_LABEL_LOC_Y, ControlPropertyConsts_Fields.LABEL_LOCATION_Y));
			m_label.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_LABEL_SIZE_X, ControlPropertyConsts_Fields.LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_LABEL_SIZE_Y, ControlPropertyConsts_Fields.LABEL_SIZE_Y));
			m_label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
			m_label.TabStop = false;
			// The label starts empty and receives text only through updateWithMessage.
			m_label.Text = "";
			m_label.Visible = false;
			
			m_progressBar.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBAR_LOC_X, ControlPropertyConsts_Fields.PROGRESSBAR_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBAR_LOC_Y, ControlPropertyConsts_Fields.PROGRESSBAR_LOCATION_Y));
			m_progressBar.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBAR_SIZE_X, ControlPropertyConsts_Fields.PROGRESSBAR_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBAR_SIZE_Y, ControlPropertyConsts_Fields.PROGRESSBAR_SIZE_Y));
			m_progressBar.TabIndex = ControlPropertyConsts_Fields.PROGRESSBAR_TAB_INDEX;
			m_progressBar.TabStop = false;
			m_progressBar.Visible = false;
			// With a range of 0 to 100, the bar's Value is a percentage. WinForms throws
			// ArgumentOutOfRangeException for any Value outside it.
			m_progressBar.Minimum = ControlPropertyConsts_Fields.PROGRESSBAR_MINIMUM_VALUE;
			m_progressBar.Maximum = ControlPropertyConsts_Fields.PROGRESSBAR_MAXIMUM_VALUE;

			m_warningPictureBox.BackColor = System.Drawing.SystemColors.Control;
			m_warningPictureBox.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBOX_LOC_X, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBOX_LOC_Y, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_LOCATION_Y));
			m_warningPictureBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBOX_SIZE_X, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_PBOX_SIZE_Y, ControlPropertyConsts_Fields.WARNING_PICTUREBOX_SIZE_Y));
			m_warningPictureBox.TabIndex = ControlPropertyConsts_Fields.WARNING_PICTUREBOX_TAB_INDEX;
			m_warningPictureBox.TabStop = false;
			m_warningPictureBox.Visible = false;
			// The critical large icon is turned into a bitmap for the picture box, which centres
			// it unscaled in the 32 by 32 box.
			m_warningPictureBox.Image = GUIResources.queryGUIResources().queryResourceLoader().queryIcon(LocalizedResourcesConsts_Fields.CRITICAL_LARGE_ICON).ToBitmap();
			m_warningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			m_warning.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_WRNG_LOC_X, ControlPropertyConsts_Fields.WARNING_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_WRNG_LOC_Y, ControlPropertyConsts_Fields.WARNING_LOCATION_Y));
			m_warning.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_WRNG_SIZE_X, ControlPropertyConsts_Fields.WARNING_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_PROGBAR_WRNG_SIZE_Y, ControlPropertyConsts_Fields.WARNING_SIZE_Y));
			m_warning.TabIndex = ControlPropertyConsts_Fields.WARNING_TAB_INDEX;
			m_warning.TabStop = false;
			m_warning.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_PROGRESS_BAR_PAGE_WARNING_MESSAGE);
			m_warning.Visible = false;
			
			// Register controls with the panel so they get deleted and unloaded when the wizard is finished.
			control.Controls.Add(m_label);
			control.Controls.Add(m_progressBar);
			control.Controls.Add(m_warningPictureBox);
			control.Controls.Add(m_warning);
		}
		
		/// <summary>
		/// The form is reached through m_label.FindForm, so the page's panel must already sit
		/// inside a form when show runs. FindForm returns null otherwise.
		/// </summary>
		public virtual bool show(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
		{
			bool success = false;
			// GetSystemMenu with false returns the window's own system menu. EnableMenuItem with
			// SC_CLOSE and MF_GRAYED greys its Close entry, which also disables the title-bar
			// close button, while commit runs.
			int handle = m_label.FindForm().Handle.ToInt32();
			int hMenu = Win32Api.User32.GetSystemMenu(handle, false);
			Win32Api.User32.EnableMenuItem((int) hMenu, Win32Api.User32.SC_CLOSE, Win32Api.User32.MF_GRAYED);
			// The wait cursor covers the whole form until the Default cursor is restored near the
			// end of show.
			m_label.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
			m_label.Visible = true;
			m_progressBar.Visible = true;
			
			// show blocks until commit returns. The cast requires the interactor to be an
			// IReverseEngWizardInteraction, or it throws InvalidCastException.
			success = ((IReverseEngWizardInteraction) interactor).commit(this);

			// On success, the form's AcceptButton, an IButtonControl, is cast to Control and made
			// active. On failure, the icon and warning text become visible.
			if (success)
				m_label.FindForm().ActiveControl = (System.Windows.Forms.Control) m_label.FindForm().AcceptButton;
			else
			{
				m_warningPictureBox.Visible = true;
				m_warning.Visible = true;
			}
			
			// The cursor is reset on both outcomes, and commit's result becomes show's result.
			m_label.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
			return success;
		}
		
		/// <summary>
		/// Hides only the label and the bar; the warning icon and text keep their current
		/// visibility.
		/// </summary>
		public virtual void  hide(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
		{
			m_label.Visible = false;
			m_progressBar.Visible = false;
		}
		
		/// <summary>
		/// percentDone must lie between 0 and 100. A call with 150, for example, throws
		/// ArgumentOutOfRangeException from the bar.
		/// </summary>
		public virtual void  update(int percentDone)
		{
			m_progressBar.Value = percentDone;
		}
		
		/// <summary>
		/// The resource key is the integer sum featureID + messageID, so 2000 and 15 look up key
		/// 2015. String.Format then fills placeholders such as {0} from parameters, which must be a
		/// string array for the cast.
		/// </summary>
		public virtual void  updateWithMessage(int percentDone, int featureID, int messageID, System.Object parameters)
		{
			System.String message = (new System.Text.StringBuilder()).ToString();
			try
			{
				com.rational.rose.dm.util.resources.ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
				message = resources.queryString(featureID + messageID);
				message = System.String.Format(message, (System.String[]) parameters);
			}
			catch (System.Resources.MissingManifestResourceException )
			{
				message = "";
			}
			m_label.Text = message;
			// The bar is updated after the label, so it moves even when the message could not be
			// found.
			m_progressBar.Value = percentDone;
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
