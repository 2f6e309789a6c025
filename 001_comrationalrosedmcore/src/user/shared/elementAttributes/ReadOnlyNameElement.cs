/*
 * Displays a name derived from an element, without allowing edits, next to a localized label
 * chosen by a resource key. The subclass's queryName decides which name is shown. The layout is
 * fixed: a 45-pixel label and a 120-pixel box at the given position. load shows an empty box for a
 * null interactor and otherwise shows whatever queryName returns, so subclasses never receive
 * null.
 */
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.shared.elementAttributes
{
	/// <summary>
	/// A label and a read-only text box showing the name of the element's owner (its schema, its
	/// table); the subclasses say which name.
	/// </summary>
	public abstract class ReadOnlyNameElement : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int LABEL_WIDTH = 45;
			public const int EDIT_WIDTH = 120;
			public const int EDIT_HEIGHT = 20;
			public const int LABEL_OFFSET_Y = 3;
		}
		
		private TextBox m_edit;
		
		public virtual int Height
		{
			get
			{
				return m_edit.Height;
			}
		}
		
		protected internal ReadOnlyNameElement(Control theControl, Point elementPosition, string labelKey)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			Label label = new Label();
			m_edit = new TextBox();
			label.Location = new Point(elementPosition.X, elementPosition.Y + ElementConsts_Fields.LABEL_OFFSET_Y);
			// The label is 3 pixels lower and 3 pixels shorter than the 20-pixel box so the texts
			// line up.
			label.Size = new Size(ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.EDIT_HEIGHT - ElementConsts_Fields.LABEL_OFFSET_Y);
			label.TabStop = false;
			label.Text = resourceLoader.queryString(labelKey);
			m_edit.Location = new Point(elementPosition.X + ElementConsts_Fields.LABEL_WIDTH, elementPosition.Y);
			m_edit.Size = new Size(ElementConsts_Fields.EDIT_WIDTH, ElementConsts_Fields.EDIT_HEIGHT);
			// The box is read-only, is skipped by Tab and has a grey background. This class has no
			// enableControls override that could make it editable again.
			m_edit.ReadOnly = true;
			m_edit.TabStop = false;
			m_edit.BackColor = SystemColors.Control;
			theControl.Controls.Add(label);
			theControl.Controls.Add(m_edit);
		}
		
		public override void  load(IInteraction interactor)
		{
			m_edit.Text = interactor != null ? queryName(interactor) : "";
		}
		
		/// <summary>
		/// Called only with a non-null interactor. It returns the text to show.
		/// </summary>
		protected internal abstract string queryName(IInteraction interactor);
	}
}
