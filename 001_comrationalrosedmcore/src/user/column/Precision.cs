/*
 * Shows a column's precision as a label and a text box, loads it from the column model, and stores
 * the typed number when the box loses focus. Typing raises only onDataChange; parsing and storing
 * wait for Leave. Whether the box can be edited comes from the model's changeability, while
 * whether it is shown comes from the data type, so the two vary independently.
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
	
	public class Precision:GUIElement
	{
		private IColumnInteraction m_interactor;
		private System.Windows.Forms.Label m_precisionLabel;
		private System.Windows.Forms.TextBox m_precisionEdit;
		private System.EventHandler m_precisionChangedHandler;

		public Precision(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition) : base()
		{
			m_precisionLabel = new System.Windows.Forms.Label();
			m_precisionEdit = new System.Windows.Forms.TextBox();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_precisionLabel.Location = elementPosition;
			m_precisionLabel.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_LABEL_WIDTH, 48), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_LABEL_HEIGHT, 13));
			m_precisionLabel.TabIndex = 13;
			m_precisionLabel.TabStop = false;
			m_precisionLabel.Text = loader.queryString(LocalizedResourcesConsts_Fields.PRECISION_LABEL_TEXT);
			m_precisionLabel.AutoSize = true;
			// The box is offset right of and above the label's point: a label at (120, 40) with
			// offsets of 54 and 2 puts it at (174, 38).
			m_precisionEdit.Location = new System.Drawing.Point(elementPosition.X + loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_EDIT_LOC_X_OFFSET, 54), elementPosition.Y - loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_EDIT_LOC_Y_OFFSET, 2));
			m_precisionEdit.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_EDIT_WIDTH, 45), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_EDIT_HEIGHT, 20));
			m_precisionEdit.TabIndex = 14;
			// This stays attached during load, so filling the box from the model also raises
			// onDataChange.
			m_precisionEdit.TextChanged += new System.EventHandler(this.onDataChange);
			m_precisionEdit.Leave += (m_precisionChangedHandler = new System.EventHandler(this.onPrecisionChanged));
			theControl.Controls.Add(m_precisionLabel);
			theControl.Controls.Add(m_precisionEdit);
		}
		public override void clearControls()
		{
			m_precisionEdit.Text = "";
		}
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				// A read-only model disables only the box and greys its background; the label is
				// left as it was.
				m_precisionEdit.Enabled = false;
				m_precisionEdit.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				m_precisionLabel.Enabled = enable;
				m_precisionEdit.Enabled = enable;
				m_precisionEdit.BackColor = enable?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
		}
		public override void load(com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			m_precisionEdit.Text = System.Convert.ToString(m_interactor.Precision);
			// load always passes false for readOnlyModel, so it enables or disables both label and
			// box by changeability alone.
			if (! m_interactor.queryIsPrecisionChangeable())
				enableControls(false, false);
			else
				enableControls(true, false);
			bool b = m_interactor.DataTypeInteraction.queryIsPrecisionConfigurable();
			m_precisionLabel.Visible = b;
			m_precisionEdit.Visible = b;
		}
		private void  onPrecisionChanged(object source, System.EventArgs event_Renamed)
		{
			try
			{
				m_interactor.Precision = System.Int32.Parse(m_precisionEdit.Text);
			}
			catch (System.Exception e)
			{
				// Parsing failures and setter exceptions both end here. Text such as "", "7.5" or
				// "99999999999" resets the box to "0" and stores 0 as the precision.
				m_precisionEdit.Text = "0";
				m_interactor.Precision = 0;
			}
		}
	}
}
