/*
 * Labelled multi-line edit box for a check constraint's expression on the check-constraints page.
 * The constructor builds both controls, sizes them from localized resources with built-in
 * fallbacks, and adds them to the page, leaving the box disabled. load binds a check-constraint
 * interaction and enables the box only if the interaction reports the expression as changeable.
 * When the box loses focus, onExpressionChanged writes the text back. A rejected expression shows
 * a message and returns focus to the box.
 */
using CheckConstraintsPage = com.rational.rose.dm.core.user.table.CheckConstraintsPage;
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Windows.Forms;
using System.Drawing;
namespace com.rational.rose.dm.core.user.column
{
	public class CheckConstraintExpression:com.rational.rose.dm.core.user.foundation.GUIElement, LocalizedResourcesConsts
	{
		/// <summary>
		/// Fallback sizes and tab index, used when the resource loader has no value for the
		/// matching key.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int LABEL_WIDTH = 100;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int EDIT_TAB_INDEX = 12;
		}
		
		/// <summary>
		/// Fallback layout, in pixels, relative to the tab page.
		/// </summary>
		private struct ElementConsts_Fields
		{
			public static readonly int LABEL_OFFSET_X = 5;
			public static readonly int LABEL_OFFSET_Y = 105;
			public static readonly int EDIT_OFFSET_X = 5;
			public static readonly int EDIT_OFFSET_Y = 120;
			public static readonly int EDIT_WIDTH_DELTA = 10;
			public static readonly int EDIT_HEIGHT = 80;
		}

		/// <summary> member m_edit: edit box for the check expression
		/// 
		/// </summary>
		private System.Windows.Forms.TextBox m_edit;
		
		/// <summary> member m_label: label for the check expression
		/// 
		/// </summary>
		private System.Windows.Forms.Label m_label;

		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction m_interactor;
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction m_checkConstraintInteractor;
		private CheckConstraintsPage m_propertyPage;
		/// <summary>
		/// Kept so enableControls can detach the same delegate that the constructor attached.
		/// </summary>
		private System.EventHandler m_onLeaveExpressionHandler;
		public CheckConstraintExpression(CheckConstraintsPage theTabPage)
		{
			
			m_propertyPage = theTabPage;
			m_checkConstraintInteractor = null;
			
			m_label = new System.Windows.Forms.Label();
			m_edit = new System.Windows.Forms.TextBox();
			
			// Get resources.
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// Initialize label control.
			System.Drawing.Point position = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_LABEL_OFFSET_X, ElementConsts_Fields.LABEL_OFFSET_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_LABEL_OFFSET_Y, ElementConsts_Fields.LABEL_OFFSET_Y));
			m_label.Location = position;
			m_label.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_LABEL_WIDTH, ControlPropertyConsts_Fields.LABEL_WIDTH), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_LABEL_HEIGHT, ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop = false;
			// The label's tab index is fixed at 11 and, unlike the other values, does not come
			// from resources.
			m_label.TabIndex = 11;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.EXPRESSION_LABEL_TEXT);
			m_label.AutoSize = true;

			// Initialize edit control.
			System.Drawing.Point lastPosition = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_EDIT_OFFSET_X, ElementConsts_Fields.EDIT_OFFSET_X), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_EDIT_OFFSET_Y, ElementConsts_Fields.EDIT_OFFSET_Y));
			m_edit.Location = lastPosition;
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - ElementConsts_Fields.EDIT_WIDTH_DELTA, ElementConsts_Fields.EDIT_HEIGHT);
			// Replaces the size set on the previous line: width is the page width minus the delta,
			// so a 400-pixel page with the default delta of 10 gives 390; height defaults to 80.
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_EDIT_WIDTH_DELTA, ElementConsts_Fields.EDIT_WIDTH_DELTA), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_CONSTR_EXPR_EDIT_HEIGHT, ElementConsts_Fields.EDIT_HEIGHT));
			m_edit.TabIndex = ControlPropertyConsts_Fields.EDIT_TAB_INDEX;
			m_edit.Multiline = true;
			m_edit.AcceptsReturn = true;
			m_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			m_edit.TabStop = true;
			// Stays disabled until load receives a changeable interaction.
			m_edit.Enabled = false;
			m_edit.TextChanged += new System.EventHandler(onDataChange);
			// Anchored top, left and right, so the box widens with the page but keeps its height.
			m_edit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			// The handler is stored and attached in one step; without the stored copy it could not
			// be removed later.
			m_edit.Leave += m_onLeaveExpressionHandler = new System.EventHandler(onExpressionChanged);
			
			// Add button controls.
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_edit);
		}
		public override void  clearControls()
		{
			m_edit.Text = "";
		}
		/// <summary>
		/// In read-only mode the enable flag is ignored and Enabled is left unchanged; only
		/// ReadOnly, colour and the write-back handler change.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_edit.ReadOnly = true;
				m_edit.BackColor = System.Drawing.SystemColors.Control;
				// After this no Leave handler remains, so edits are never sent to the interaction,
				// and this class has no path that reattaches it.
				m_edit.Leave -= m_onLeaveExpressionHandler;
			}
			else
			{
				m_label.Enabled = enable;
				m_edit.Enabled = enable;
				m_edit.BackColor = (enable)?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
		}
		public override void  load(com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction interactor)
		{
			m_checkConstraintInteractor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction) interactor;
			
			if (interactor != null)
			{
				// The interaction decides editability; a fixed expression is still shown, but in a
				// disabled box.
				if (m_checkConstraintInteractor.queryIsCheckExpressionChangeable())
					enableControls(true, false);
				else
					enableControls(false, false);
				// Setting Text raises TextChanged, so onDataChange also runs during load.
				m_edit.Text = m_checkConstraintInteractor.CheckExpression;
			}
			else
			{
				// Controls are disabled before the text is cleared, and the clear also raises
				// TextChanged.
				enableControls(false, false);
				clearControls();
			}
		}
		~CheckConstraintExpression()
		{
			m_checkConstraintInteractor = null;
		}

		/// <summary>
		/// Commits the expression when focus leaves the box, except when focus is moving to the
		/// sheet's Cancel button, so cancelling never sends the text to the interaction.
		/// </summary>
		private void  onExpressionChanged(object source, System.EventArgs event_Renamed)
		{
			// The cast assumes the box sits on a PropertySheet; any other form makes it throw.
			com.rational.rose.dm.core.user.foundation.PropertySheet sheet = (com.rational.rose.dm.core.user.foundation.PropertySheet) m_edit.FindForm();
			
			// The object casts force a reference comparison between the active control and the
			// Cancel button.
			if ((object) sheet.ActiveControl != (object) sheet.CancelButton)
			{
				if (sheet.ActiveControl == sheet.PageHelpButton)
				{
					sheet.PageHelpButton.PerformClick();
					// When focus moves to the page Help button, help is shown and focus returns to
					// the box without committing.
					sheet.ActiveControl = m_edit;
				}
				else
				{
					try
					{
						if (m_checkConstraintInteractor != null)
						{
							m_checkConstraintInteractor.CheckExpression = m_edit.Text;
							// Raised again after a successful write, alongside the TextChanged
							// calls from typing.
							onDataChange(source, event_Renamed);
						}
					}
					catch (com.rational.rose.dm.util.InvalidOperationException exception)
					{
						// Only this exception type is caught; any other one thrown by the setter
						// propagates out of the Leave handler.
						System.Windows.Forms.MessageBox.Show(m_edit.FindForm(), exception.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), System.Windows.Forms.MessageBoxButtons.OK);
						sheet.ActiveControl = m_edit;
						// Focus goes back and the rejected text is selected so it can be retyped
						// at once.
						m_edit.SelectAll();
					}
				}
			}
		}
	} //CheckConstraintExpression
}
