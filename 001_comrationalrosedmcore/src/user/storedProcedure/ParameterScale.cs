/*
 * Shows a stored-procedure parameter's scale as a label and a text box on a given container, and
 * writes the entered value back to the parameter interaction. The constructor builds and adds both
 * controls, sizing them from localized resources with fixed fallbacks. load must run first,
 * because it stores the interaction that the Leave handler writes to. Each keystroke reports a
 * data change, but the value is committed only when focus leaves the box.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class ParameterScale : com.rational.rose.dm.core.user.foundation.GUIElement
	{
		private struct Constants_Fields
		{
			public static readonly int LABEL_EDITBOX_SPACE = 1;
			public static readonly int LABEL_WIDTH = 37;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int EDITBOX_WIDTH = 193;
			public static readonly int EDITBOX_HEIGHT = 13 + 4; // LABEL_HEIGHT + 4

			public static readonly int LABEL_TAB_INDEX = 15;
			public static readonly int EDITBOX_TAB_INDEX = 16;
		}
		
		/// <summary>
		/// Stored by load and written by the Leave handler.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IParameterInteraction m_interactor = null;
		
		private Label m_scaleLabel;
		private TextBox m_scaleEdit;

		private EventHandler m_scaleChangedHandler;
		
		public ParameterScale(Control theControl, Point elementPosition) 
		{
			m_scaleLabel = new Label();
			m_scaleEdit = new TextBox();
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			
			// *** ScaleLabel ***
			m_scaleLabel.Location =
				elementPosition;
			m_scaleLabel.Size = new Size(
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMETERS_SCALE_LABEL_WIDTH, GuiConstants_Fields.PARAMETERS_SCALE_LABEL_WIDTH),
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT));
			// Tab indexes 15 and 16 put the label before the box in tab order, and the label takes
			// no focus itself.
			m_scaleLabel.TabIndex = Constants_Fields.LABEL_TAB_INDEX;
			m_scaleLabel.TabStop = false ; // doesn't take tab focus
			m_scaleLabel.Text = res.queryString(LocalizedResourcesConsts_Fields.SCALE_LABEL_TEXT);
		
			// *** ScaleEdit ***
			m_scaleEdit.Location = new Point(
				elementPosition.X +
					res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMETERS_SCALE_LABEL_WIDTH, GuiConstants_Fields.PARAMETERS_SCALE_LABEL_WIDTH)
					+ res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
					elementPosition.Y - res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PARAMSCALE_EDIT_POS_Y_OFFSET, 2));
			// The box sits right of the label, set by the location above: X is the element X plus
			// the label width plus the horizontal space, and Y is raised by an offset defaulting
			// to 2. So a position of (10, 40), with a label width of 37 and a space of 1, gives
			// (48, 38).
			m_scaleEdit.Size = new Size(
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMETERS_SCALE_EDIT_WIDTH, GuiConstants_Fields.PARAMETERS_SCALE_EDIT_WIDTH),
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_EDIT_HEIGHT, GuiConstants_Fields.EDIT_HEIGHT));
			m_scaleEdit.TabIndex = Constants_Fields.EDITBOX_TAB_INDEX;
			// TextChanged also fires for text set by load, clearControls and the 0 fallback, so
			// those report a data change too.
			m_scaleEdit.TextChanged	+= new EventHandler(onDataChange);
			m_scaleEdit.Leave += m_scaleChangedHandler = new EventHandler(onParameterScaleChanged);
			
			// Don't do additionals here beyond components since controls are null at this
			// point for a StoredProcedure
			theControl.Controls.Add(m_scaleLabel);
			theControl.Controls.Add(m_scaleEdit);
		}
	
		public override void init() 
		{
			// Make Bottom-Left Anchored.
			m_scaleLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_scaleEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		}

		public override void clearControls() 
		{
			m_scaleEdit.Text = "";
		}

		/// <summary>
		/// For a read-only model the enable flag is ignored: only the box is disabled and greyed,
		/// and the label keeps its state. Otherwise both controls follow enable.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel) 
		{
			if(readOnlyModel) 
			{
				m_scaleEdit.Enabled = false;
				m_scaleEdit.BackColor = System.Drawing.SystemColors.Control;
			} 
			else 
			{
				m_scaleLabel.Enabled = enable;
				m_scaleEdit.Enabled = enable;
				m_scaleEdit.BackColor = enable ? 
					System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
			}
		}
	
		public override void load(com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction interactor) 
		{
			m_interactor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IParameterInteraction) interactor;
			m_scaleEdit.Text = m_interactor.Scale.ToString();
			if(!m_interactor.queryIsScaleChangeable()) 
				enableControls(false, false);
			else
				enableControls(true, false);
			// The controls are shown only when the data type allows a scale and the interaction
			// supports the declaration constraint. The enabled state set above is kept either way.
			bool visible = m_interactor.DataTypeInteraction.queryIsScaleConfigurable() && m_interactor.querySupportsStoredProcedureParameterDeclarationConstraint() ;
			toggleVisibility(visible);
		}

		public virtual void toggleVisibility(bool visible) 
		{
			m_scaleLabel.Visible = visible;
			m_scaleEdit.Visible = visible;
		}

		/// <summary>
		/// Commits the text when focus leaves the box. Int32.Parse turns "4" into 4. Empty text,
		/// letters or a number outside the Int32 range make it throw, and the catch then writes 0
		/// to both the box and the interaction.
		/// </summary>
		private void  onParameterScaleChanged(System.Object source, System.EventArgs event_Renamed) 
		{
			// Falls back to 0 on any edit validation error
			try 
			{
				m_interactor.Scale = System.Int32.Parse(m_scaleEdit.Text);
			}
			catch (System.Exception )
			{
				m_scaleEdit.Text = "0";
				m_interactor.Scale = 0;				
			}
		}
	}
}
