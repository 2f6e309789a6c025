/*
 * Shows a column's length as a label and a text box placed relative to a given point, loads the
 * value from the column model, and writes it back when the box loses focus. Each keystroke only
 * raises onDataChange; the value is parsed and stored on Leave. load decides editability from the
 * model and visibility from the data type separately, so the box can be visible but disabled.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using System.Drawing;
	
	using System.Windows.Forms;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util.resources;
	
	public class Length:GUIElement
	{
		private IColumnInteraction m_interactor;
		private System.Windows.Forms.Label m_lengthLabel;
		private System.Windows.Forms.TextBox m_lengthEdit;
		private System.EventHandler m_lengthChangedHandler;

		public Length(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition) : base()
		{
			m_lengthLabel = new System.Windows.Forms.Label();
			m_lengthEdit = new System.Windows.Forms.TextBox();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_lengthLabel.Location = elementPosition;
			m_lengthLabel.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_LABEL_WIDTH, 48), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_LABEL_HEIGHT, 13));
			m_lengthLabel.TabStop = false;
			m_lengthLabel.TabIndex = 17;
			m_lengthLabel.Text = loader.queryString(LocalizedResourcesConsts_Fields.LENGTH_LABEL_TEXT);
			m_lengthLabel.AutoSize = true;
			// The edit box sits right of the label and slightly above it: a label at (10, 40) with
			// offsets of 54 and 2 puts the box at (64, 38).
			m_lengthEdit.Location = new System.Drawing.Point(elementPosition.X + loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_EDIT_LOC_X_OFFSET, 54), elementPosition.Y - loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_EDIT_LOC_Y_OFFSET, 2));
			m_lengthEdit.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_EDIT_WIDTH, 45), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_EDIT_HEIGHT, 20));
			m_lengthEdit.TabIndex = 18;
			// Because this handler stays attached, the Text assignments in load and in the parse
			// fallback also raise onDataChange.
			m_lengthEdit.TextChanged += new System.EventHandler(this.onDataChange);
			m_lengthEdit.Leave += (m_lengthChangedHandler = new System.EventHandler(this.onLengthChanged));
			theControl.Controls.Add(m_lengthLabel);
			theControl.Controls.Add(m_lengthEdit);
		}
		public override void clearControls()
		{
			m_lengthEdit.Text = "";
		}
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				// For a read-only model only the edit box is changed; the label keeps whatever
				// state it had.
				m_lengthEdit.Enabled = false;
				m_lengthEdit.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				m_lengthLabel.Enabled = enable;
				m_lengthEdit.Enabled = enable;
				// The window colour marks the box as editable, and the control colour marks it as
				// inert.
				m_lengthEdit.BackColor = enable?(System.Drawing.SystemColors.Window):(System.Drawing.SystemColors.Control);
			}
		}
		public override void load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			m_lengthEdit.Text = System.Convert.ToString(m_interactor.Length);
			if (! m_interactor.queryIsLengthChangeable())
				enableControls(false, false);
			else
				enableControls(true, false);
			bool b = m_interactor.DataTypeInteraction.queryIsLengthConfigurable();
			m_lengthLabel.Visible = b;
			m_lengthEdit.Visible = b;
		}
		private void  onLengthChanged(object source, System.EventArgs event_Renamed)
		{
			try
			{
				m_interactor.Length = System.Int32.Parse(m_lengthEdit.Text);
			}
			catch (System.Exception e)
			{
				// Any exception from parsing or from the model setter lands here. Empty text,
				// "12a", or a number beyond Int32 such as "3000000000" all reset the box to "0"
				// and store 0.
				m_lengthEdit.Text = "0";
				m_interactor.Length = 0;
			}
		}
	}
}
