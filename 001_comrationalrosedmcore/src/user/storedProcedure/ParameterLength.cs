/*
 * Provides a label and text box pair for editing a stored procedure parameter's length inside a
 * host control. The constructor sizes and places both controls from resource values, each with a
 * fallback constant, and adds them to the host. load binds an interaction object, shows its
 * length, enables editing when the length is changeable, and shows the pair only when the data
 * type and the declaration constraint both allow a length. When the box loses focus, the typed
 * text is parsed and written back to the interaction.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	
	public class ParameterLength:GUIElement
	{
		private IParameterInteraction m_interactor;
		private Label m_lengthLabel;
		private TextBox m_lengthEdit;
		private EventHandler m_lengthChangedHandler;
		private class Constants
		{
			
			public static readonly int LABEL_EDITBOX_SPACE = 1;
			public static readonly int LABEL_WIDTH = 37;
			public static readonly int LABEL_HEIGHT = 13; 
			public static readonly int EDITBOX_WIDTH = 193;
			public static readonly int EDITBOX_HEIGHT = LABEL_HEIGHT + 4;
			public static readonly int LABEL_TAB_INDEX = 15;
			public static readonly int EDITBOX_TAB_INDEX = 16;
		}
		
		public ParameterLength(Control theControl, Point elementPosition)
		{
			
			this.m_lengthLabel = new Label();
			this.m_lengthEdit = new TextBox();
			ResourceLoader resPool = GUIResources.queryGUIResources().queryResourceLoader();
			this.m_lengthLabel.Location = elementPosition;
			this.m_lengthLabel.Size = new Size(resPool.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMETERS_LENGTH_LABEL_WIDTH, GuiConstants_Fields.PARAMETERS_LENGTH_LABEL_WIDTH), resPool.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT));
			this.m_lengthLabel.TabStop = false;
			this.m_lengthLabel.TabIndex = 17;
			this.m_lengthLabel.Text = resPool.queryString(LocalizedResourcesConsts_Fields.LENGTH_LABEL_TEXT);
			
			// The box sits to the right of the label: label X plus label width plus horizontal
			// spacing. It is raised by the offset, which defaults to 2. For example, with a label
			// width of 60 and spacing of 8, a label at (10, 20) puts the box at (78, 18).
			this.m_lengthEdit.Location = new Point(elementPosition.X + resPool.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMETERS_LENGTH_LABEL_WIDTH, GuiConstants_Fields.PARAMETERS_LENGTH_LABEL_WIDTH) + resPool.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE), elementPosition.Y - resPool.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PARAMLENGTH_EDIT_POS_Y_OFFSET, 2));
			this.m_lengthEdit.Size = new Size(resPool.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMETERS_SCALE_LABEL_WIDTH, GuiConstants_Fields.PARAMETERS_SCALE_LABEL_WIDTH), resPool.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_EDIT_HEIGHT, GuiConstants_Fields.EDIT_HEIGHT));
			this.m_lengthEdit.TabIndex = 18;
			this.m_lengthEdit.TextChanged += new EventHandler(this.onDataChange);
			// The chained assignment stores the same delegate instance that is subscribed to Leave
			// in m_lengthChangedHandler.
			this.m_lengthEdit.Leave += this.m_lengthChangedHandler = new EventHandler(this.onParameterLengthChanged);
			
			theControl.Controls.Add(this.m_lengthLabel);
			theControl.Controls.Add(this.m_lengthEdit);
		}
		
		/// <summary> <p>First time initialization step.</p>
		/// 
		/// <p>Sets the controls' anchor style to left and right.</p>
		/// </summary>
		public override void init()
		{
			// Anchoring to both sides makes the controls stretch horizontally when the host is
			// resized.
			this.m_lengthLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.m_lengthEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		}
		
		/// <summary> Empties the gui element (no model element is selected).</summary>
		public override void  clearControls()
		{
			// Setting Text raises TextChanged, so onDataChange also runs when the box is cleared.
			m_lengthEdit.Text = "";
		}
		
		/// <summary> Enables/disables the gui element controls depending on whether a model element is selected or not.</summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// A read-only model disables the box whatever enable says, and leaves the label's
			// Enabled state as it was.
			if(readOnlyModel)
			{
				this.m_lengthEdit.Enabled = false;
				this.m_lengthEdit.BackColor = SystemColors.Control;
			}
			else
			{
				this.m_lengthLabel.Enabled = enable;
				this.m_lengthEdit.Enabled = enable;
				this.m_lengthEdit.BackColor = enable?SystemColors.Window:SystemColors.Control;
			}
		}
		
		/// <summary> <p>Loads a model element into the GUIElement so that we can work with it.</p>
		/// 
		/// <p>The model element is retrieved through an interactor.</p>
		/// </summary>
		public override void  load(IInteraction interactor)
		{
			// The cast throws if the interactor is not an IParameterInteraction.
			this.m_interactor = (IParameterInteraction) interactor;
			this.m_lengthEdit.Text = this.m_interactor.Length.ToString();
			// load always passes readOnlyModel as false, so only queryIsLengthChangeable decides
			// whether editing is enabled.
			if (m_interactor.queryIsLengthChangeable())
				this.enableControls(true, false);
			else
				this.enableControls(false, false);
			
			// Visibility is decided separately from the enabled state, so the pair can be visible
			// but disabled.
			bool logicToEnable = this.m_interactor.DataTypeInteraction.queryIsLengthConfigurable() && this.m_interactor.querySupportsStoredProcedureParameterDeclarationConstraint();
			this.m_lengthLabel.Visible = logicToEnable;
			this.m_lengthEdit.Visible = logicToEnable;
		}
		
		/// <summary> Allows to dynamically change the visibility of the controls inside the widget.</summary>
		public virtual void  toggleVisibility(bool visible)
		{
			this.m_lengthLabel.Visible = visible;
			this.m_lengthEdit.Visible = visible;
		}
		
		/// <summary> Handler for the event when the user updates the length edit box.</summary>
		private void  onParameterLengthChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Int32.Parse throws on empty, non-numeric or out-of-range text. The catch then resets
			// both the box and the model to zero, so "12a" leaves the text as "0" and Length as 0.
			try
			{
				m_interactor.Length = System.Int32.Parse(this.m_lengthEdit.Text);
			}
			catch (System.Exception)
			{
				// This assignment raises TextChanged, so onDataChange runs for the reset as well.
				this.m_lengthEdit.Text = "0";
				m_interactor.Length = 0;
			}
		}
	}
}
