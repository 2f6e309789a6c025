/*
 * Edits an element's short name with a label and a text box at a position and widths chosen by the
 * caller. It uses the same write-on-leave, reject-and-restore cycle as the name editor. Unlike
 * that editor, load also enables the controls when an interactor is given and disables them when
 * none is. Callers can also hide both controls, set the box's tab index, and subscribe a
 * data-change handler when the element is constructed.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using IElementInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.shared.elementAttributes
{
	/// <summary>
	/// Label and text box for an element's short name, the name used in the generated SQL when the
	/// full name is too long for the target database. The label takes the given left width and
	/// the box the given width beside it; the text is written to the element when focus leaves
	/// the box.
	/// </summary>
	public class ShortenName : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int EDIT_HEIGHT = 20;
			public const int LABEL_OFFSET_Y = 3;
		}
		
		private Label m_label;
		private TextBox m_edit;
		private IElementInteraction m_interactor;
		private bool m_isReadOnlyModel;
		
		public virtual int Height
		{
			get
			{
				return m_edit.Height;
			}
		}
		
		/// <summary>
		/// This property can only be set. It lets the owning page place the box in its own tab
		/// order.
		/// </summary>
		public virtual int TabIndex
		{
			set
			{
				m_edit.TabIndex = value;
			}
		}
		
		public ShortenName(Control theControl, Point elementPosition, int labelWidth, int editWidth)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label = new Label();
			m_edit = new TextBox();
			
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + ElementConsts_Fields.LABEL_OFFSET_Y);
			// The label is 3 pixels lower and 3 pixels shorter than the 20-pixel box so the texts
			// line up.
			m_label.Size = new Size(labelWidth, ElementConsts_Fields.EDIT_HEIGHT - ElementConsts_Fields.LABEL_OFFSET_Y);
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.SHORTEN_NAME_LABEL_TEXT);
			
			m_edit.Location = new Point(elementPosition.X + labelWidth, elementPosition.Y);
			m_edit.Size = new Size(editWidth, ElementConsts_Fields.EDIT_HEIGHT);
			// Anchored only top and left, so the box keeps its width when the host is resized.
			m_edit.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			m_edit.TextChanged += new EventHandler(onDataChange);
			m_edit.Leave += new EventHandler(onLeaveEdit);
			
			theControl.Controls.Add(m_label);
			theControl.Controls.Add(m_edit);
		}
		
		public ShortenName(Control theControl, Point elementPosition, int labelWidth, int editWidth, EventHandler dataChangeEventHandler) : this(theControl, elementPosition, labelWidth, editWidth)
		{
			// The caller's handler is wrapped and added to this element's DataChangeEvent. Nothing
			// here removes it.
			DataChangeEvent += new DataChangeEventHandler(dataChangeEventHandler);
		}
		
		public override void  clearControls()
		{
			m_edit.Text = "";
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_label.Enabled = enable;
			m_edit.ReadOnly = m_isReadOnlyModel || !enable;
			m_edit.BackColor = m_edit.ReadOnly ? SystemColors.Control : SystemColors.Window;
		}
		
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IElementInteraction) interactor;
			if (m_interactor != null)
			{
				m_edit.Text = m_interactor.ShortenName;
				// readOnlyModel is passed as false, which does not clear a flag already set, so a
				// read-only model still leaves the box read-only.
				enableControls(true, false);
			}
			else
			{
				clearControls();
				// With no element to edit, the label is disabled and the box is cleared and made
				// read-only.
				enableControls(false, false);
			}
		}
		
		public virtual void  showControls(bool show)
		{
			// Only visibility changes. The text and the enabled state stay as they were.
			m_label.Visible = show;
			m_edit.Visible = show;
		}
		
		private void  onLeaveEdit(Object source, EventArgs event_Renamed)
		{
			// Returns without writing when nothing is loaded, when the box is read-only, or when
			// the text equals the stored short name.
			if (m_interactor == null || m_edit.ReadOnly || m_edit.Text == m_interactor.ShortenName)
				return ;
			try
			{
				// If the setter throws, onDataChange is skipped, so a rejected value is never
				// reported.
				m_interactor.ShortenName = m_edit.Text;
				onDataChange();
			}
			catch (InvalidOperationException e)
			{
				MessageBox.Show(m_edit.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
				// Restores the value the model still holds after the error message.
				m_edit.Text = m_interactor.ShortenName;
			}
		}
	}
}
