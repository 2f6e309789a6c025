/*
 * Shows the precision of a data type as a label and a text box, and writes the entered value back
 * to a type-information interaction. The constructor lays out and adds both controls using
 * resource sizes with fixed fallbacks. load reads the current precision, sets the enabled state
 * and visibility, and stores the interaction that the Leave handler later writes to, so it must
 * come first. Each keystroke reports a data change, while the value is committed only on leaving
 * the box.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	using IInteraction					= com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using ITypeInformationInteraction	= com.rational.rose.dm.core.collaboration.interaction.modelElements.ITypeInformationInteraction;

	using EventHandler					= System.EventHandler;

	using Element						= com.rational.rose.dm.core.user.foundation.GUIElement;
	using com.rational.rose.dm.util.resources;

	
	public class Precision : Element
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
		/// Set by load; the Leave handler writes the parsed precision to it.
		/// </summary>
		ITypeInformationInteraction m_interactor = null;
		private Label m_precisionLabel;
		private TextBox m_precisionEdit;

		private EventHandler m_precisionChangedHandler;
		
		public Precision(Control theControl, Point elementPosition):base()
		{
			m_precisionLabel = new Label();
			m_precisionEdit = new TextBox();
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			
			// *** precisionLabel ***
			m_precisionLabel.Location = elementPosition;
			m_precisionLabel.Size = new Size(
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PRECISION_LABEL_SIZE_X, 48), 
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PRECISION_LABEL_SIZE_Y, 13));
			m_precisionLabel.TabIndex = Constants_Fields.LABEL_TAB_INDEX;
			m_precisionLabel.TabStop = false ; // doesn't take tab focus
			m_precisionLabel.Text = res.queryString(LocalizedResourcesConsts_Fields.PRECISION_LABEL_TEXT);
			// With AutoSize on, the label's size follows its text, so the resource size set above
			// is only a starting value.
			m_precisionLabel.AutoSize = true;


			// *** precisionEdit ***
			m_precisionEdit.Location = new Point(
				elementPosition.X + res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PRECISION_EDIT_LOC_X_OFFSET, 54),
				elementPosition.Y - res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PRECISION_EDIT_LOC_Y_OFFSET, 2));
			// The location above is an offset from the element position, not from the label. With
			// the defaults 54 and 2, a position of (10, 20) puts the box at (64, 18), sized 45 by
			// 20.
			m_precisionEdit.Size = new Size(
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PRECISION_EDIT_SIZE_X, 45), 
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_PRECISION_EDIT_SIZE_Y, 20));
			m_precisionEdit.TabIndex = Constants_Fields.EDITBOX_TAB_INDEX;
			m_precisionEdit.TextChanged	+= new EventHandler(onDataChange);
			m_precisionEdit.Leave += m_precisionChangedHandler = new EventHandler(onPrecisionChanged);

			// Don't do additionals here beyond components since controls are null at this
			// point for a StoredProcedure
			theControl.Controls.Add(m_precisionLabel);
			theControl.Controls.Add(m_precisionEdit);
		}

		public override void clearControls() 
		{
			m_precisionEdit.Text = "";
		}

		public override void enableControls(bool enable, bool readOnlyModel)
			
		{
			// A read-only model disables and greys only the box and ignores enable. Otherwise the
			// label and the box both follow enable.
			if(readOnlyModel) 
			{
				m_precisionEdit.Enabled = false;
				m_precisionEdit.BackColor = System.Drawing.SystemColors.Control;
			} 
			else 
			{
				m_precisionLabel.Enabled = enable;
				m_precisionEdit.Enabled = enable;
				m_precisionEdit.BackColor = enable ? 
					System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
			}
		}
	
		public override void load(IInteraction interactor) 
		{
			m_interactor = (ITypeInformationInteraction )interactor;
			m_precisionEdit.Text = m_interactor.Precision.ToString();
			if(!m_interactor.queryIsPrecisionChangeable()) 
				enableControls(false, false);
			else
				enableControls(true, false);
			// Visibility depends only on whether the data type allows a precision; hidden controls
			// keep the enabled state set above.
			bool visible = m_interactor.DataTypeInteraction.queryIsPrecisionConfigurable();
			m_precisionLabel.Visible = visible;
			m_precisionEdit.Visible = visible;
		}

		public virtual void toggleVisibility(bool visible) 
		{
			m_precisionLabel.Visible = visible;
			m_precisionEdit.Visible = visible;
		}

		/// <summary>
		/// Commits the text when focus leaves the box. "10" becomes precision 10. Empty text,
		/// non-digits or a number outside Int32 make Parse throw, and the catch writes 0 to both
		/// the box and the interaction, which through TextChanged also reports a data change.
		/// </summary>
		private void  onPrecisionChanged(System.Object source, System.EventArgs event_Renamed) 
		{
			// Falls back to 0 on any edit validation error
			try 
			{
				m_interactor.Precision = System.Int32.Parse(m_precisionEdit.Text);
			}
			catch (System.Exception )
			{
				m_precisionEdit.Text = "0";
				m_interactor.Precision = 0;				
			}
		}
	}
}
