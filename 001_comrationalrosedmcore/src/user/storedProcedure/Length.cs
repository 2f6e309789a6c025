using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
namespace com.rational.rose.dm.core.user.storedProcedure
{

	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using com.rational.rose.dm.core.user.foundation;

	using com.rational.rose.dm.core.collaboration.interaction.modelElements;

	/// <summary>
	/// The class Length displays the "Length" labelled edit box used to display the size of a data type
	/// The edit box is disabled if the data type is not "length editable" (set in the DataType_Char...)
	/// The edit box is also hidden if the stored procedure does not have length configurable params or return types
	/// </summary>
	public class Length:GUIElement 
	{
		private ITypeInformationInteraction m_interactor;
		private System.Windows.Forms.Label  m_lengthLabel;
		private System.Windows.Forms.TextBox m_lengthEdit;
    private EventHandler m_lengthChangedHandler;

		private struct Constants 
		{
			/// <summary>
			/// These values are not used by the code shown. The constructor takes its positions
			/// from resource values and literals instead.
			/// </summary>
			public static readonly int LABEL_EDITBOX_SPACE;
			public static readonly int LABEL_WIDTH;
			public static readonly int LABEL_HEIGHT;
			public static readonly int EDITBOX_WIDTH;
			public static readonly int EDITBOX_HEIGHT;
			public static readonly int LABEL_TAB_INDEX;
			public static readonly int EDITBOX_TAB_INDEX;

			static Constants() 
			{
				LABEL_EDITBOX_SPACE = 1;
				LABEL_WIDTH = 37;
				LABEL_HEIGHT = 13;
				EDITBOX_WIDTH = 193;
				LABEL_TAB_INDEX = 15;
				EDITBOX_TAB_INDEX = 16;
				// Evaluates to 13 + 4 = 17.
				EDITBOX_HEIGHT = LABEL_HEIGHT + 4; 

			}
		}

		public Length(Control theControl, Point elementPosition):base()
		{
			m_lengthLabel  = new Label();
			m_lengthEdit   = new TextBox();
			
			// Adding LengthLabel
			ResourceLoader    rLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_lengthLabel.Location 	= new Point(elementPosition.X, elementPosition.Y);
			// The default label size is 48 by 13; this can be overridden per locale.
			m_lengthLabel.Size 		= new Size(rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_LENGTH_LABEL_SIZE_X, 48),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_LENGTH_LABEL_SIZE_Y, 13));
			m_lengthLabel.TabStop 	= false; 
			m_lengthLabel.TabIndex 	= 17; 
			m_lengthLabel.Text 		= rLoader.queryString(LocalizedResourcesConsts_Fields.LENGTH_LABEL_TEXT); 
			m_lengthLabel.AutoSize 	= true; 
			
			// Adding LengthEditBox
			m_lengthEdit.Location = new Point(
				elementPosition.X+rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_LENGTH_EDIT_LOC_X_OFFSET, 54), 
				elementPosition.Y-rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_LENGTH_EDIT_LOC_Y_OFFSET, 2));
			m_lengthEdit.Size 		= new Size(
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_LENGTH_EDIT_SIZE_X, 45), 
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_LENGTH_EDIT_SIZE_Y, 20));
			m_lengthEdit.TabIndex 	= 18; 
			
			m_lengthEdit.TextChanged 	+= new EventHandler(this.onDataChange);            					
			// The length is committed only when focus leaves the box, not on each keystroke.
			// TextChanged only flags that the data has changed.
			m_lengthEdit.Leave +=m_lengthChangedHandler= new EventHandler(this.onLengthChanged);
						
			theControl.Controls.Add(m_lengthLabel);
			theControl.Controls.Add(m_lengthEdit);
		}
		
		/// <summary>
		/// Implementation of abstract method GUIElement.clearControls()
		/// Sets the member control to empty state
		/// </summary>
		public override void clearControls()
		{
			m_lengthEdit.Text =  "";
		}
		
		/// <summary>
		/// Implementation of abstract method GUIElement.enableControls()
		/// This selectively enables the length edit control for the interactor
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// A read-only model disables the edit box whatever the value of enable. The label's
			// enabled state is left unchanged in that case.
			if ( readOnlyModel )
			{
				m_lengthEdit.Enabled = false;
				m_lengthEdit.BackColor = System.Drawing.SystemColors.Control;
			}
			else 
			{
				m_lengthLabel.Enabled = enable;
				m_lengthEdit.Enabled = enable;

				if ( enable )
				{
					m_lengthEdit.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					m_lengthEdit.BackColor = System.Drawing.SystemColors.Control;
				}
			}
		}

		/// <summary>
		/// Implementation of the GUIElement.load() template method.
		/// This method is called to load the member control with
		/// the interactor passed as parameter. 
		/// In addition to loading the control with the interactor parameters, this
		/// method enables or disables the control depending on the underlying data type
		/// loads it with the size if any specified in the data type for the interactor
		/// hides the length display if the stored procedure does not support any length configurable 
		/// return or parameter types 
		/// </summary>
		public override void load(com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction interactor)
		{
			m_interactor = (ITypeInformationInteraction)(interactor);
			// The current length is shown even when the field is later disabled or hidden.
			m_lengthEdit.Text =  m_interactor.Length.ToString();
			if (!m_interactor.queryIsLengthChangeable())
			{
				enableControls(false, false);
			}
			else
			{
				enableControls(true, false);
			}

			// Visibility depends on the data type being length-configurable. Whether the field is
			// editable depends on a separate check.
			bool lengthConfigurable = m_interactor.DataTypeInteraction.queryIsLengthConfigurable();
			this.m_lengthLabel.Visible = lengthConfigurable;
			this.m_lengthEdit.Visible = lengthConfigurable;
		}
		
		// This method toggles the visibility of the length display
		public virtual  void toggleVisibility(bool visible)
		{
			this.m_lengthLabel.Visible = visible;
			this.m_lengthEdit.Visible = visible;
		}

		// This method is called whenever the edit control
		// loses focus
		private void onLengthChanged(Object source, EventArgs event_Renamed)
		{
			try
			{
				// Text that cannot be parsed, such as an empty box, letters or a number beyond
				// Int32, falls back to a length of 0 in both the box and the model.
				m_interactor.Length = Int32.Parse(m_lengthEdit.Text);
			}
			catch(Exception)
			{
				m_lengthEdit.Text = "0";
				m_interactor.Length = 0;
			}
		}
	}
}
