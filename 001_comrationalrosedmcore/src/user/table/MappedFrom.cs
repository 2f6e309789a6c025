using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.table
{
	/// <summary>
	/// GUI element that shows, read-only, the source a table was mapped from.
	/// </summary>
	public class MappedFrom : GUIElement
	{
		public virtual int Height
		{
			get
			{
				return ElementConsts_Fields.THIS_ELEMENT_HEIGHT;
			}
			
		}
        /// <summary>  Creates an instance of the MappedFrom GUI element
		/// 
		/// </summary>
		/// <returns> 
		/// </returns>
		public MappedFrom(TabPage theTabPage, Point elementPosition)
		{
			m_elementPosition = elementPosition;
			Label label = new Label();
			m_edit = new TextBox();
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			// Label
			Point labelPosition = new Point(m_elementPosition.X, m_elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_MAPFROM_LABEL_OFFSET_Y, 4));
			label.Location = labelPosition;
            label.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_MAPFROM_LABEL_WIDTH, 71), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_MAPFROM_LABEL_HEIGHT, 13));
            label.TabStop = false;
			label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MAPPED_FROM_LABEL_TEXT);
            label.AutoSize = true;

			// Text field
			Point textBoxPosition = new Point(m_elementPosition.X + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_MAPFROM_EDIT_OFFSET_X, 72), m_elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_MAPFROM_EDIT_OFFSET_Y, 2));
			m_edit.BackColor = SystemColors.Control;
			m_edit.Location = textBoxPosition;
            // The text box width is the page width minus 82, and it is anchored left and right so
            // it stretches with the page. With a 400-pixel page its width is 318.
            m_edit.Size = new System.Drawing.Size(theTabPage.Width - rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_MAPFROM_EDIT_WIDTH_DELTA, 82), rl.queryInteger(LocalizedResourcesConsts_Fields.TABLE_MAPFROM_EDIT_HEIGHT, 20));
			m_edit.TabStop = false;
			m_edit.TabIndex = 4;
			m_edit.ReadOnly = true;
			m_edit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			theTabPage.Controls.Add(label);
			theTabPage.Controls.Add(m_edit);
		}
		
		/// <summary>  Disables the text field when the model is read only
		/// 
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// This only ever disables the text box. It never re-enables it, and enable is ignored.
			if (readOnlyModel)
				m_edit.Enabled = false;
		}
		
		/// <summary>  Loads the values in the corresponding Table into the GUI element
		/// 
		/// </summary>
		/// <param name="interactor">the table to load the values with
		/// </param>	
		public override void  load(IInteraction interactor)
		{
			// The interactor is used without a null check, so load must be given a table
			// interaction.
			m_interactor = (ITableInteraction)interactor;
			m_edit.Text = m_interactor.MappedFrom;
			
		}
		
		/// <summary>  Defines constants for property values of the corresponding java GUI element </summary>
		private struct ControlPropertyConsts_Fields{
			public const int LABEL_WIDTH = 71;
			public const int LABEL_HEIGHT = 13;
			public const int EDIT_TAB_INDEX = 4;
		}
		
		/// <summary>  Defines constants for propert values of the GUI element </summary>
		private struct ElementConsts_Fields{
			public const int THIS_ELEMENT_HEIGHT = 22;
			public const int LABEL_OFFSET_Y = 4;
			public const int EDIT_OFFSET_X = 72;
			public const int EDIT_OFFSET_Y = 2;
			public const int EDIT_WIDTH_DELTA = 82;
		}
		
		/// <summary>  The position of the GUI element </summary>
		private System.Drawing.Point m_elementPosition;
		
		/// <summary>  The text field </summary>
		private System.Windows.Forms.TextBox m_edit;
		
		/// <summary>  the database this GUI element represents </summary>
		private ITableInteraction m_interactor;
	}
}
