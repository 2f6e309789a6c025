using System;
using System.Drawing;
using System.Windows.Forms;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IElementInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction;

namespace com.rational.rose.dm.core.user.foundation
{
	/// <summary>
	/// The specification dialog every sheet derives from: a tab control holding the sheet's property
	/// pages, and OK, Cancel, Apply and Help buttons along the bottom. The pages' elements write
	/// their changes into the element's interaction as they are made; OK and Apply commit them,
	/// Cancel (or closing the dialog) aborts them.
	/// </summary>
	public class PropertySheet : Form
	{
		/// <summary> The tab control holding the property pages.
		/// </summary>
		protected internal TabControl m_theTabControl;
		
		/// <summary> The element the sheet edits; null when the sheet works on an interaction that is
		/// not an element (the transformations).
		/// </summary>
		protected internal IElementInteraction m_interactor;
		
		/// <summary> The interaction the changes are committed to or aborted on.
		/// </summary>
		private IInteraction m_interaction;
		
		protected internal bool m_isReadOnly;
		
		private int m_parentWindowHandle;
		private System.Collections.ArrayList m_propertyPages;
		private Button m_okButton;
		private Button m_cancelButton;
		private Button m_applyButton;
		private Button m_helpButton;
		
		/// <summary> Set once the changes have been committed or aborted, so that closing the
		/// dialog afterwards does not abort again.
		/// </summary>
		private bool m_dismissed;
		
		private struct PropertySheetConsts_Fields
		{
			public static readonly int ELEMENT_SPACING = 5;
			public static readonly int BUTTON_AREA_HEIGHT = 40;
		}
		
		/// <summary> The Help button; elements that validate on leaving their control skip the check
		/// when the user moves to it.
		/// </summary>
		public virtual Button PageHelpButton
		{
			get
			{
				return m_helpButton;
			}
		}
		
		public PropertySheet(int sizeX, int sizeY, int parentWindowHandle, IInteraction interactor, bool isReadOnly)
		{
			m_interaction = interactor;
			m_interactor = interactor as IElementInteraction;
			m_isReadOnly = isReadOnly;
			m_parentWindowHandle = parentWindowHandle;
			m_propertyPages = new System.Collections.ArrayList(8);
			
			int spacing = PropertySheetConsts_Fields.ELEMENT_SPACING;
			
			SuspendLayout();
			ClientSize = new Size(sizeX, sizeY);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			
			m_theTabControl = new TabControl();
			m_theTabControl.Location = new Point(spacing, spacing);
			m_theTabControl.Size = new Size(sizeX - 2 * spacing, sizeY - PropertySheetConsts_Fields.BUTTON_AREA_HEIGHT);
			m_theTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_theTabControl.TabIndex = 0;
			Controls.Add(m_theTabControl);
			m_theTabControl.ControlAdded += new ControlEventHandler(onPageAdded);
			
			Point initialSize = new Point(sizeX, sizeY);
			m_okButton = new OKButton(initialSize, new EventHandler(onClickOK));
			m_cancelButton = new CancelButton(initialSize, new EventHandler(onClickCancel));
			m_applyButton = new ApplyButton(initialSize, new EventHandler(onClickApply));
			m_helpButton = new HelpButton(initialSize, new EventHandler(onClickHelp));
			m_okButton.Enabled = !isReadOnly;
			m_applyButton.Enabled = false;
			Controls.AddRange(new Control[]{m_okButton, m_cancelButton, m_applyButton, m_helpButton});
			AcceptButton = m_okButton;
			CancelButton = m_cancelButton;
			
			FormClosing += new FormClosingEventHandler(onFormClosing);
			ResumeLayout(false);
		}
		
		/// <summary> A page takes the tab control's display area as it is added, as it does once the
		/// tab control has a window: the pages lay out their elements by their width as they are built.
		/// </summary>
		private void  onPageAdded(object sender, ControlEventArgs e)
		{
			e.Control.Bounds = m_theTabControl.DisplayRectangle;
		}
		
		/// <summary> Shows the sheet modally over the window whose handle it was given; the pages
		/// are loaded from the interaction as the sheet opens.
		/// </summary>
		public virtual void  display()
		{
			Control parent = Control.FromHandle(new IntPtr(m_parentWindowHandle));
			if (parent != null)
				ShowDialog(parent);
			else
				ShowDialog();
			Close();
		}
		
		/// <summary> Loads every page once the sheet's controls exist, so that the lists can lay out
		/// and scroll to their selection.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			for (int i = 0; i < m_propertyPages.Count; i++)
			{
				PropertyPage page = (PropertyPage) m_propertyPages[i];
				page.init();
				page.load(m_interaction);
				page.enableElements(true, m_isReadOnly);
			}
			base.OnLoad(e);
		}
		
		/// <summary> Discards the changes and closes the sheet.
		/// </summary>
		public virtual void  cancel()
		{
			dismiss(false);
			Close();
		}
		
		/// <summary> Adds a page to the sheet; pages that did not put themselves on the tab control
		/// are added to it here.
		/// </summary>
		protected internal virtual void  addPropertyPage(PropertyPage page)
		{
			m_propertyPages.Add(page);
			if (!m_theTabControl.TabPages.Contains(page))
				m_theTabControl.TabPages.Add(page);
			page.DataChangeEvent += new DataChangeEventHandler(onDataChange);
		}
		
		protected internal virtual PropertyPage[] queryPropertyPages()
		{
			PropertyPage[] pages = new PropertyPage[m_propertyPages.Count];
			m_propertyPages.CopyTo(pages);
			return pages;
		}
		
		/// <summary> Sheets whose changes are applied only once take the Apply button away.
		/// </summary>
		protected internal virtual void  removeApplyButton()
		{
			Controls.Remove(m_applyButton);
			m_applyButton.Dispose();
			m_applyButton = null;
		}
		
		/// <summary> Sheets override this to show the element's name in the title bar.
		/// </summary>
		protected internal virtual void  updateTitleBarText()
		{
		}
		
		private void  dismiss(bool commit)
		{
			if (m_dismissed)
				return ;
			m_dismissed = true;
			if (commit)
				m_interaction.commit();
			else
				m_interaction.abort();
		}
		
		private void  onDataChange(Object source, EventArgs event_Renamed)
		{
			if (m_applyButton != null && !m_isReadOnly)
				m_applyButton.Enabled = true;
			updateTitleBarText();
		}
		
		private void  onClickOK(Object source, EventArgs event_Renamed)
		{
			dismiss(true);
			DialogResult = DialogResult.OK;
		}
		
		private void  onClickCancel(Object source, EventArgs event_Renamed)
		{
			dismiss(false);
			DialogResult = DialogResult.Cancel;
		}
		
		private void  onClickApply(Object source, EventArgs event_Renamed)
		{
			m_interaction.commit();
			m_applyButton.Enabled = false;
			updateTitleBarText();
		}
		
		private void  onClickHelp(Object source, EventArgs event_Renamed)
		{
			PropertyPage page = m_theTabControl.SelectedTab as PropertyPage;
			if (page != null)
				page.showHelp();
		}
		
		/// <summary> Closing the dialog any other way than with OK discards the changes.
		/// </summary>
		private void  onFormClosing(Object source, FormClosingEventArgs event_Renamed)
		{
			dismiss(false);
		}
	}
}
