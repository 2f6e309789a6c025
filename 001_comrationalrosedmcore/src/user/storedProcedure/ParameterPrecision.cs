/*
 * Shows and edits a parameter's precision as a label and a text box on the given parent control.
 * load reads the precision from the parameter interactor and enables the box only when the
 * precision can be changed. It shows the pair only when the data type allows a configurable
 * precision and parameter declaration constraints are supported. Typing is reported at once
 * through onDataChange, but the value is written back to the parameter only when the box loses
 * focus.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class ParameterPrecision : GUIElement
	{
	#region Constants

		private struct Constants
		{
			static internal readonly int	LABEL_EDITBOX_SPACE	=  1;
			static internal readonly int	LABEL_WIDTH			= 37;
			static internal readonly int	LABEL_HEIGHT		= 13;
			static internal readonly int	EDITBOX_WIDTH		= 193;

			static internal readonly int	LABEL_TAB_INDEX		= 15;
			static internal readonly int	EDITBOX_TAB_INDEX	= 16;

			static internal readonly int	EDITBOX_HEIGHT		= LABEL_HEIGHT+4;
		}
	#endregion Constants

        private IParameterInteraction					m_interactor;

		private Label				m_precisionLabel;
		private TextBox				m_precisionEdit;

		/// <summary>
		/// Keeps the handler attached to the box's Leave event.
		/// </summary>
		private EventHandler		m_precisionChangedHandler;

		/*
		 * m_precisionLabel only appears on the page when m_precisionEdit is on the page.
		 */
		public ParameterPrecision(Control theControl, Point elementPosition)
		{
			m_precisionLabel                       = new Label();
			m_precisionEdit                        = new TextBox();

			ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Label
			m_precisionLabel.Location   = elementPosition;
			m_precisionLabel.Size       = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH), resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT));
			m_precisionLabel.TabIndex   = TabControlValues_Fields.PARAMETERS_SCALE_LABEL_TAB_CONTROL;

			m_precisionLabel.TabStop = false;

			m_precisionLabel.Text       = resLoader.queryString(LocalizedResourcesConsts_Fields.PRECISION_LABEL_TEXT);

			// Editbox
			m_precisionEdit.Location = new Point(	elementPosition.X + resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH)
											+ resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
											elementPosition.Y
											 - resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PARAMPRECSN_EDIT_POS_Y_OFFSET, 2)
											);
			// The box sits at X = label X + label width + horizontal space, and Y = label Y minus
			// an offset that defaults to 2. Every size and offset is read from resources, with a
			// GuiConstants value as the fallback.
			m_precisionEdit.Size     = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAMETERS_PRECISION_EDIT_WIDTH, GuiConstants_Fields.PARAMETERS_PRECISION_EDIT_WIDTH), resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_EDIT_HEIGHT, GuiConstants_Fields.EDIT_HEIGHT));
			m_precisionEdit.TabIndex = Constants.EDITBOX_TAB_INDEX;
			m_precisionEdit.TextChanged += new EventHandler(onDataChange);
            // TextChanged reports each keystroke, while Leave commits the parsed number to the
            // parameter.
            m_precisionEdit.Leave += m_precisionChangedHandler = new EventHandler(onParameterPrecisionChanged);

			theControl.Controls.Add(m_precisionLabel);
			theControl.Controls.Add(m_precisionEdit);
		}

		public override void init()
		{
			m_precisionLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			m_precisionEdit.Anchor  = AnchorStyles.Left | AnchorStyles.Bottom;
		}

		/// <summary>
		/// Clears only the text; the stored precision stays as it is until the next Leave.
		/// </summary>
		public override void clearControls(){	m_precisionEdit.Text = "";}

		public virtual void toggleVisibility(bool visible)
		{
			m_precisionLabel.Visible = visible;
			m_precisionEdit.Visible = visible;
		}

		/// <summary>
		/// A read-only model disables and greys the box whatever enable is, and leaves the label's
		/// state untouched. Otherwise the label and box both follow enable.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if(readOnlyModel)
			{
				m_precisionEdit.Enabled = false;
				m_precisionEdit.BackColor = SystemColors.Control;
			}
			else
			{
				m_precisionLabel.Enabled = enable;
				m_precisionEdit.Enabled = enable;
				m_precisionEdit.BackColor = (enable)? SystemColors.Window : SystemColors.Control;
			}
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IParameterInteraction)interactor;
			// The box always shows the stored value; whether it is editable and visible is decided
			// next.
			m_precisionEdit.Text = m_interactor.Precision.ToString();

			if(!(m_interactor.queryIsPrecisionChangeable()))
				enableControls(false, false);
			else
				enableControls(true, false);

			// Visibility needs both conditions. If the data type has no configurable precision,
			// the pair stays hidden even when the precision can be changed.
			bool makeVisible = m_interactor.DataTypeInteraction.queryIsPrecisionConfigurable()
				               && m_interactor.querySupportsStoredProcedureParameterDeclarationConstraint();
			toggleVisibility(makeVisible);
		}

        /*
         * Stores the edited precision in the parameter.
         */
        private void onParameterPrecisionChanged(Object source, EventArgs e)
        {
            try{
                // Parse throws on empty, non-numeric or out-of-range text. The catch then sets
                // both the box and the parameter to 0, so "abc" becomes 0.
                m_interactor.Precision = Int32.Parse(m_precisionEdit.Text);
            }
            catch (Exception)
            {
                // Temp fix for case where user cleared editbox
                m_precisionEdit.Text = "0";
                m_interactor.Precision = 0;
            }
        }
	}
}
