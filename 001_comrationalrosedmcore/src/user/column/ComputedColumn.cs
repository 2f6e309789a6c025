/*
 * Builds a group box holding an expression label and a text box on a property sheet tab page, and
 * writes the typed expression back to a column interaction when the text box loses focus. The
 * constructor lays out the controls from resource integers, each falling back to a built-in
 * default, and adds the group box to the page. load must run before a commit can happen, since
 * onExpressionChanged writes through the interaction that load stores. Each keystroke raises the
 * data-change notification through TextChanged, but the commit happens only on Leave, and a
 * rejected expression sends focus back to the text box with its text selected.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.user.foundation;
	using modelElements = com.rational.rose.dm.core.collaboration.interaction.modelElements;
	
	using com.rational.rose.dm.util.resources;

	/**
	 * Property sheet element for the expression of a computed column.
	 */
	public class ComputedColumn :GUIElement, LocalizedResourcesConsts
	{
		private struct ControlPropertyConsts
		{
			public static readonly int LABEL_WIDTH = 74;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int COMBOBOX_TAB_INDEX = 4;
		}

		private struct ElementConsts
		{
			public static readonly int THIS_ELEMENT_HEIGHT = 22;
			public static readonly int LABEL_OFFSET_Y = 4;
			public static readonly int COMBOBOX_OFFSET_X = 75;
			public static readonly int COMBOBOX_OFFSET_Y = 2;
			public static readonly int GROUPBOX_WIDTH_DELTA = 10;
		}

		private Point m_elementPosition;
		private GroupBox m_groupBox;
		private Label m_expressionLabel;
		private TextBox m_expressionEdit;
		private modelElements.IColumnInteraction m_interactor;


		/// <summary>
		/// Fixed at 22 pixels, unlike the resource-driven sizes used for the controls themselves.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return ElementConsts.THIS_ELEMENT_HEIGHT;
			}			
		}

		public ComputedColumn(TabPage theTabPage, Point elementPosition)
		{
			m_elementPosition = elementPosition;
			m_expressionLabel = new Label();
			m_expressionEdit = new TextBox();
			m_groupBox = new GroupBox();
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();			
			// Each queryInteger call falls back to its second argument, so with no resource entry
			// the label sits at (10, 22) inside the group box.
			m_expressionLabel.Location = new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_LABEL_LOC_X,10), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_LABEL_LOC_Y, 22));
			m_expressionLabel.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_LABEL_WIDTH,56), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_LABEL_HEIGHT,13));
			m_expressionLabel.TabStop = false;
			m_expressionLabel.TabIndex = 31;
			m_expressionLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.EXPRESSION_LABEL_TEXT);
			m_expressionLabel.AutoSize = true;
			
			m_expressionEdit.Location = new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_EDIT_LOC_X,80), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_EDIT_LOC_Y,18));
			// Width tracks the page: with a 400-pixel tab page and the default offset of 100 the
			// box is 300 wide, and the Right anchor keeps it stretching when the page resizes.
			m_expressionEdit.Size = (System.Drawing.Size) new Size(theTabPage.Width - rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_EDIT_WIDTH_OFFSET,100), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_EXPR_EDIT_HEIGHT,20));
			m_expressionEdit.TabIndex = 32;
			m_expressionEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Leave commits the expression, while TextChanged only flags that data changed; a
			// successful commit in onExpressionChanged raises that flag again.
			m_expressionEdit.Leave += new EventHandler(onExpressionChanged);
			m_expressionEdit.TextChanged += new EventHandler(onDataChange);

			m_groupBox.Location = new Point(m_elementPosition.X,m_elementPosition.Y);
			// The group box spans the page width minus a delta (default 10, so 390 on a 400-pixel
			// page) and is 47 high by default.
			m_groupBox.Size = new System.Drawing.Size(theTabPage.Width - rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_GROUP_BOX_WIDTH_DELTA, ElementConsts.GROUPBOX_WIDTH_DELTA),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_COMP_COLUMN_GROUP_BOX_HEIGHT,47));
			m_groupBox.TabStop = false;
			m_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Clearing first makes the group box hold exactly these two controls.
			m_groupBox.Controls.Clear();
			m_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] { m_expressionLabel, m_expressionEdit });
			theTabPage.Controls.Add(m_groupBox);
		}

		public override void load(modelElements.IInteraction interactor)
		{
			// The cast throws InvalidCastException if the interaction is not a column interaction.
			m_interactor = (modelElements.IColumnInteraction) interactor;

			// PR3562
			if (m_expressionEdit.Enabled)
				m_expressionEdit.Text = m_interactor.DataType;
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel){
				m_expressionEdit.Enabled = false;
				m_expressionEdit.BackColor = SystemColors.Control;
			}else{
				m_expressionLabel.Enabled = enable;
				m_expressionEdit.Enabled = enable;
				m_expressionEdit.BackColor = ((enable) ? SystemColors.Window : SystemColors.Control);
			}
		}

		public override void clearControls()
		{
			// Setting Text raises TextChanged when the box was not already empty, so onDataChange
			// runs as well.
			m_expressionEdit.Text = "";	
		}
		~ComputedColumn ()
		{
			m_interactor = null;
		}

		//----------------
		//Private menthods
		private void onExpressionChanged (Object source, System.EventArgs event_Renamed)
		{

			// The cast requires the text box to sit on a PropertySheet form; any other form fails
			// here.
			PropertySheet parentWindow = (PropertySheet) this.m_expressionEdit.FindForm();
			// When focus left the box because the Cancel button took it, the typed expression is
			// discarded.
			if (parentWindow.ActiveControl != parentWindow.CancelButton) {
				// Don't obtain the expression if we're canceling
				if (parentWindow.ActiveControl == parentWindow.PageHelpButton) {
					// Don't obtain the expression if we're going into help
					parentWindow.PageHelpButton.PerformClick();
					// Help is shown without committing, and focus returns to the text box so
					// editing can continue.
					parentWindow.ActiveControl = this.m_expressionEdit;
				} else {
					// Include expression only if the window is not clearing
					// property values
					try {
						if (m_expressionEdit.Enabled) {
							// The interaction may reject the expression by throwing the
							// InvalidOperationException handled below; onDataChange is then not
							// raised.
							m_interactor.ComputedExpression = m_expressionEdit.Text;
							onDataChange(source, event_Renamed);
						}
					} catch (com.rational.rose.dm.util.InvalidOperationException exception) {
						MessageBox.Show (
							m_expressionEdit.FindForm(),
							exception.Message,
							GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE),
							System.Windows.Forms.MessageBoxButtons.OK);
	
						// Transfer focus back to the text box
						parentWindow.ActiveControl = this.m_expressionEdit;
	
						// select the text in the text box
						m_expressionEdit.SelectAll();
					}
				}
			}
		}
	}
}
