using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using System.Drawing;

namespace com.rational.rose.dm.core.user.storedProcedureContainer
{
	/// <summary>
	/// Read-only schema name shown in the top right corner of the container General tab.
	/// </summary>
	public class SchemaName : GUIElement
	{
		public virtual int Height
		{
			get
			{
				// A fixed height from the constants, not measured from the controls.
				return ElementConsts.THIS_ELEMENT_HEIGHT;
			}
		}

		// the position of this element
		private Point					m_elementPosition;
		private Label					m_label;
		private Label					m_schemaName;
		private IStoredProcedureContainerInteraction	m_interactor;

		// purpose : wrapper around the labeled controls
		// comments: none
		private struct ControlPropertyConsts
		{
			// the dimensions for the controls
			public static readonly int LABEL_WIDTH = 45;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int SCHEMA_NAME_WIDTH = 65;
			public static readonly int SCHEMA_NAME_HEIGHT = 13;
		}

		// purpose : wrapper around the element properties
		// comments: none
		private struct ElementConsts
		{
			// purpose : the height of this element
			public static readonly int THIS_ELEMENT_HEIGHT = 22;

			// the offsets for the various controls
			public static readonly int LABEL_OFFSET_Y = 4;

			/// <summary>
			/// The X offsets here only feed schemaNamePosition, and Location is then set from the
			/// right edge of the page instead.
			/// </summary>
			public static readonly int SCHEMA_NAME_OFFSET_X = 45;
			public static readonly int SCHEMA_NAME_OFFSET_Y = 4;

			// distance away from the right edge that the controls start
			public static readonly int LABEL_FROM_RIGHT_DELTA = 115;
			public static readonly int SCHEMA_NAME_FROM_RIGHT_DELTA = 70;
		}

		// purpose : default constructor
		// comments: none
		public SchemaName(TabPage theTabPage, Point elementPosition)
		{
			// remember our element position before anything else
			m_elementPosition = elementPosition;				 

			// create our controls
			m_label = new Label();
			m_schemaName = new Label();

			// get a reference to our resource loader
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// setup the label
			Point labelPosition = new Point(m_elementPosition.X, m_elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_LABEL_OFFSET_Y, ElementConsts.LABEL_OFFSET_Y));
			// The X position is measured from the right edge of the page; with a page 400 wide and
			// the default delta, the label starts at 285.
			int x = theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_LABEL_FROM_RIGHT_DELTA, ElementConsts.LABEL_FROM_RIGHT_DELTA);
			// Y is the element's Y plus the label offset (4) plus a further 6, so 10 below the
			// element in total by default.
			int y = labelPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_LABEL_FROM_TOP_DELTA, 6);
			m_label.Location = new Point(x, y);
			m_label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_LABEL_WIDTH, ControlPropertyConsts.LABEL_WIDTH),
									resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_LABEL_HEIGHT, ControlPropertyConsts.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.SCHEMA_LABEL_TEXT);
			m_label.AutoSize = true;
			// Anchored to the top right so the label stays at the same distance from the right
			// edge when the page width changes.
			m_label.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			// setup the schema name text
			Point schemaNamePosition = new Point(m_elementPosition.X + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_SCHNAME_OFFSET_X, ElementConsts.SCHEMA_NAME_OFFSET_X),
												 m_elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_SCHNAME_OFFSET_Y, ElementConsts.SCHEMA_NAME_OFFSET_Y));
			// The schema name starts 70 pixels in from the right edge, 45 pixels after the label
			// by default (115 - 70).
			x = theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_SCHNAME_FROM_RIGHT_DELTA, ElementConsts.SCHEMA_NAME_FROM_RIGHT_DELTA);
			y = schemaNamePosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_SCHNAME_FROM_TOP_DELTA, 6);
			m_schemaName.Location = new Point(x, y);
			m_schemaName.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_SCHNAME_WIDTH, ControlPropertyConsts.SCHEMA_NAME_WIDTH),
										 resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_SCHNAME_SCHNAME_HEIGHT, ControlPropertyConsts.SCHEMA_NAME_HEIGHT));
			m_schemaName.TabStop = false;
			m_schemaName.AutoSize = true;
			m_schemaName.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			// add the controls to the tab page
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_schemaName);
		}

		// purpose : GUIElement implementation method
		// comments: none
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// NOTE don't disable this presuming it's not readOnly ... it won't let you scroll through the text if it's disabled
		}

		// purpose : GUIElement implementation method
		// comments: none
		public override void load(IInteraction interactor)
		{
			m_interactor = (IStoredProcedureContainerInteraction)interactor;

			// load the schema name
			m_schemaName.Text = m_interactor.Schema.Name;
		}
	}
}
