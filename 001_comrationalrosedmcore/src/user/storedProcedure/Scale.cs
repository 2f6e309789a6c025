/*
 * Shows the scale of a data type as a label and a text box, and writes the entered value back to a
 * type-information interaction. The constructor builds and adds both controls using resource sizes
 * with fixed fallbacks. load reads the current scale, sets the enabled state and visibility, and
 * stores the interaction the Leave handler writes to, so it must come before any edit is
 * committed. Keystrokes report data changes, but the value itself is committed only on leaving the
 * box.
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

	public class Scale : Element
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
	
		ITypeInformationInteraction m_interactor = null;
		private Label m_scaleLabel;
		private TextBox m_scaleEdit;

		private EventHandler m_scaleChangedHandler;
		
		public Scale(Control theControl, Point elementPosition):base()
		{
			m_scaleLabel = new Label();
			m_scaleEdit = new TextBox();
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			
			// *** ScaleLabel ***
			m_scaleLabel.Location = elementPosition;
			m_scaleLabel.Size = new Size(
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_SCALE_LABEL_SIZE_X, 39), 
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_SCALE_LABEL_SIZE_Y, 13));
			// Tab indexes 15 and 16 put the label before the box, and the label takes no focus.
			m_scaleLabel.TabIndex = Constants_Fields.LABEL_TAB_INDEX;
			m_scaleLabel.TabStop = false ; // doesn't take tab focus
			m_scaleLabel.Text = res.queryString(LocalizedResourcesConsts_Fields.SCALE_LABEL_TEXT);
			// With AutoSize on, the label fits its text, so the size above is only an initial
			// value.
			m_scaleLabel.AutoSize = true;

			// *** ScaleEdit ***
			m_scaleEdit.Location = new Point(
				elementPosition.X + res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_SCALE_EDIT_LOC_X_OFFSET, 46),
				elementPosition.Y - res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_SCALE_EDIT_LOC_Y_OFFSET, 2));
			// The location above offsets the box from the element position: the defaults 46 and 2
			// turn (8, 30) into (54, 28). The box is 45 by 20 unless resources say otherwise.
			m_scaleEdit.Size = new Size(
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_SCALE_EDIT_SIZE_X, 45), 
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_SCALE_EDIT_SIZE_Y, 20));
			m_scaleEdit.TabIndex = Constants_Fields.EDITBOX_TAB_INDEX;
			m_scaleEdit.TextChanged	+= new EventHandler(onDataChange);
			m_scaleEdit.Leave += m_scaleChangedHandler = new EventHandler(onScaleChanged);

			// Don't do additionals here beyond components since controls are null at this
			// point for a StoredProcedure
			theControl.Controls.Add(m_scaleLabel);
			theControl.Controls.Add(m_scaleEdit);
		}

		public override void clearControls() 
		{
			m_scaleEdit.Text = "";
		}

		public override void enableControls(bool enable, bool readOnlyModel) 
		{
			// With a read-only model, enable is ignored and only the box is disabled and greyed;
			// the label keeps its current state.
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
	
		public override void load(IInteraction interactor) 
		{
			m_interactor = (ITypeInformationInteraction )interactor;
			m_scaleEdit.Text = m_interactor.Scale.ToString();
			if(!m_interactor.queryIsScaleChangeable()) 
				enableControls(false, false);
			else
				enableControls(true, false);
			// Only the data type's scale support decides visibility; the enabled state set above
			// is left as it is.
			bool visible = m_interactor.DataTypeInteraction.queryIsScaleConfigurable();
			m_scaleLabel.Visible = visible;
			m_scaleEdit.Visible = visible;
		}

		public virtual void toggleVisibility(bool visible) 
		{
			m_scaleLabel.Visible = visible;
			m_scaleEdit.Visible = visible;
		}

		/// <summary>
		/// Commits the text on leaving the box: "2" sets scale 2. Empty text, letters or values
		/// outside Int32 make Parse throw, and the catch resets both the box and the interaction to
		/// 0.
		/// </summary>
		private void  onScaleChanged(System.Object source, System.EventArgs event_Renamed) 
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
