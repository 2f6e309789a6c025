/*
 * Pairs a label and a text box that show a column's scale, filled from the column model on load
 * and written back as an integer when the box loses focus. Keystrokes raise onDataChange only.
 * Enablement follows the model's scale changeability and visibility follows the data type's scale
 * configurability, so a hidden box may still be enabled.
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
	
	public class Scale:GUIElement
	{
		private IColumnInteraction m_interactor;
		private System.Windows.Forms.Label m_scaleLabel;
		private System.Windows.Forms.TextBox m_scaleEdit;
		private System.EventHandler m_scaleChangedHandler;
		public Scale(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition) : base()
		{
			m_scaleLabel = new System.Windows.Forms.Label();
			m_scaleEdit = new System.Windows.Forms.TextBox();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_scaleLabel.Location = elementPosition;
			m_scaleLabel.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_LABEL_WIDTH, 39), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_LABEL_HEIGHT, 13));
			m_scaleLabel.TabIndex = 15;
			m_scaleLabel.TabStop = false;
			m_scaleLabel.Text = loader.queryString(LocalizedResourcesConsts_Fields.SCALE_LABEL_TEXT);
			m_scaleLabel.AutoSize = true;

			// The edit box is placed 46 to the right of and 2 above the label's point, so a label
			// at (200, 40) puts it at (246, 38).
			m_scaleEdit.Location = new System.Drawing.Point(elementPosition.X + loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_EDIT_LOC_X, 46), elementPosition.Y - loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_EDIT_LOC_Y, 2));
			m_scaleEdit.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_EDIT_WIDTH, 65), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_EDIT_HEIGHT, 20));
			m_scaleEdit.TabIndex = 16;
			// Remains attached, so the Text writes in load and in the fallback below also count as
			// data changes.
			m_scaleEdit.TextChanged += new System.EventHandler(this.onDataChange);
			m_scaleEdit.Leave += (m_scaleChangedHandler = new System.EventHandler(this.onScaleChanged));

			theControl.Controls.Add(m_scaleLabel);
			theControl.Controls.Add(m_scaleEdit);
		}
		public override void clearControls()
		{
			m_scaleEdit.Text = "";
		}
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_scaleEdit.Enabled = false;
				m_scaleEdit.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				m_scaleLabel.Enabled = enable;
				m_scaleEdit.Enabled = enable;
				// A window background for an editable box, the control colour for a disabled one.
				m_scaleEdit.BackColor = enable?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
		}
		public override void load(com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			m_scaleEdit.Text = System.Convert.ToString(m_interactor.Scale);
			// load passes false for readOnlyModel, so the label and box follow the scale's
			// changeability alone.
			if (! m_interactor.queryIsScaleChangeable())
				enableControls(false, false);
			else
				enableControls(true, false);
			bool b = m_interactor.DataTypeInteraction.queryIsScaleConfigurable();
			m_scaleLabel.Visible = b;
			m_scaleEdit.Visible = b;
		}
		private void  onScaleChanged(object source, System.EventArgs event_Renamed)
		{
			try
			{
				m_interactor.Scale = System.Int32.Parse(m_scaleEdit.Text);
			}
			catch (System.Exception e)
			{
				// Any failure in the try, whether from Int32.Parse on text such as "", "2x" or
				// "5000000000" or from the setter, resets the box to "0" and stores 0.
				m_scaleEdit.Text = "0";
				m_interactor.Scale = 0;
			}
		}
	}
}
