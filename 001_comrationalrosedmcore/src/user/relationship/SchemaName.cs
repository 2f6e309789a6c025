using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Windows.Forms;
using System.Drawing;


using GUIResources = com.rational.rose.dm.core.user.GUIResources;
using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using ResourceLoader         =  com.rational.rose.dm.util.resources.ResourceLoader;



using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IRelationshipInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction;



namespace com.rational.rose.dm.core.user.relationship
{
	/// <summary>
	/// The SchemaName class represents the widgets in the GUI associated with the schema
	/// name
	/// </summary>
	public class SchemaName : GUIElement
	{
		/// <summary>
		/// The height is a fixed 22 and is not read from the localized resources.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return ElementConsts.THIS_ELEMENT_HEIGHT;
			}

		}

		private System.Drawing.Point m_elementPosition;
		private Label m_label;
		private Label m_schemaName;

		/// <summary>
		/// Parameterized constructor that receives the TabPage we will eventually display on and
		/// the starting point for our widgets
		/// </summary>
		public SchemaName(TabPage theTabPage, System.Drawing.Point elementPosition)
		{
			m_elementPosition = elementPosition;
			m_label = new Label();
			m_schemaName = new Label();
            
			ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// calculate the position for the label
			Point labelPoint = new Point(m_elementPosition.X, 
				m_elementPosition.Y + resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_LABEL_OFFSET_Y, ElementConsts.LABEL_OFFSET_Y));
			// initialize the label widget
			m_label.Location = new Point(theTabPage.Width - resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_LABEL_FROM_RIGHT_DELTA, ElementConsts.LABEL_FROM_RIGHT_DELTA),
				labelPoint.Y);
			m_label.Size = new System.Drawing.Size(resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_LABEL_WIDTH, ControlPropertyConsts.LABEL_WIDTH),
				resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_LABEL_HEIGHT, ControlPropertyConsts.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(
				LocalizedResourcesConsts.SCHEMA_LABEL_TEXT);
			// AutoSize lets the text width override the size set above.
			m_label.AutoSize = true;
			// Anchoring to the top right keeps the distance to the right edge when the tab page is
			// resized, which matches the right-relative placement.
			m_label.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);

			// calculate the position for the schema name widget
			Point schemaNameWidgetLabelPoint = new Point(m_elementPosition.X + 
				resLoader.queryInteger(LocalizedResourcesConsts.RELSHIP_SCHNAME_NAME_OFFSET_X, ElementConsts.SCHEMA_NAME_OFFSET_X),
				m_elementPosition.Y + resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_NAME_OFFSET_Y, ElementConsts.SCHEMA_NAME_OFFSET_Y));
			// initialize the schemaName widget
			m_schemaName.Location = new Point(theTabPage.Width - resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_NAME_FROM_RIGHT_DELTA, ElementConsts.SCHEMA_NAME_FROM_RIGHT_DELTA),
				schemaNameWidgetLabelPoint.Y);
			m_schemaName.Size = new System.Drawing.Size(resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_NAME_WIDTH, ControlPropertyConsts.SCHEMA_NAME_WIDTH),
				resLoader.queryInteger(
				LocalizedResourcesConsts.RELSHIP_SCHNAME_NAME_HEIGHT, ControlPropertyConsts.SCHEMA_NAME_HEIGHT));
			m_schemaName.TabStop = false;
			m_schemaName.AutoSize = true;
			m_schemaName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);

			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_schemaName);
		}

		/// <summary>
		/// Member function to disable control and its peers
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// there are no modifiable elements here
		}

		/// <summary>
		/// Member function to load the itneractor's values into the widgets
		/// </summary>
		public override void load(IInteraction interactor)
		{
			// The interactor must be an IRelationshipInteraction; otherwise the cast throws
			// InvalidCastException.
			m_schemaName.Text = ((IRelationshipInteraction)interactor).getParent().Schema.Name;
		}

		/// <summary>
		/// Here are where we initialize the widget values that we use all the time.
		/// </summary>
		private struct ControlPropertyConsts
		{
			public static readonly int LABEL_WIDTH = 45;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int SCHEMA_NAME_WIDTH = 65;
			public static readonly int SCHEMA_NAME_HEIGHT = 13;
		}

		/// <summary>
		/// These are the values that we actually use for positioning our widgets and our
		/// element.
		/// </summary>
		private struct ElementConsts
		{
			public static readonly int THIS_ELEMENT_HEIGHT = 22;

			public static readonly int LABEL_OFFSET_Y = 4;
			public static readonly int SCHEMA_NAME_OFFSET_X = 45;
			public static readonly int SCHEMA_NAME_OFFSET_Y = 4;

			public static readonly int LABEL_FROM_RIGHT_DELTA = 115;
			public static readonly int SCHEMA_NAME_FROM_RIGHT_DELTA = 70;
		}
	}
}
