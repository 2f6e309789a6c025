/*
 * Shows two read-only labels on a tab page: a caption and the name of the database that owns the
 * tablespace. The constructor places both labels and adds them to the page, and load later fills
 * the name label from the interaction's Database.Name. Each position and size comes from the
 * resource loader, with the constants in the two nested structs passed as the default argument.
 * Height returns a fixed value instead of measuring the labels.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Windows.Forms;
using System.Drawing;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace
{
	public class DatabaseName : GUIElement
	{

		/// <summary>
		/// Default label sizes, passed to queryInteger when no resource value overrides them.
		/// </summary>
		private struct ControlPropertyConsts_Fields{
			public readonly static int LABEL_WIDTH = 55;
			public readonly static int LABEL_HEIGHT = 13;

			public readonly static int DATABASE_NAME_WIDTH = 65;
			public readonly static int DATABASE_NAME_HEIGHT = 13;
		}

		private struct ElementConsts_Fields{
			public readonly static int THIS_ELEMENT_HEIGHT = 22;

			public readonly static int LABEL_OFFSET_Y = 5;

			public readonly static int DATABASE_NAME_OFFSET_X = 45;
			public readonly static int DATABASE_NAME_OFFSET_Y = 5;

			/// <summary>
			/// X positions are measured back from the page's right edge: on a 400-pixel-wide page
			/// the caption sits at 400 - 125 = 275 and the name at 400 - 70 = 330, which puts the
			/// name 55 pixels to the right of the caption.
			/// </summary>
			public readonly static int LABEL_FROM_RIGHT_DELTA = 125;
			public readonly static int DATABASE_NAME_FROM_RIGHT_DELTA = 70;
		}

		private Point m_elementPosition;
		private Label m_label;
		private Label m_databaseName;
		private ITablespaceInteraction m_interactor;

		public virtual int Height
		{
			get
			{
				return ElementConsts_Fields.THIS_ELEMENT_HEIGHT ;
			}
		}

		public DatabaseName(TabPage theTabPage, Point elementPosition)
		{
			m_elementPosition = elementPosition;
			m_label = new Label();
			m_databaseName = new Label();
            ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Only the Y of this point is used, because the caption's X is computed from the
			// page's right edge just below.
			Point loc = new Point(m_elementPosition.X, m_elementPosition.Y+resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_LABEL_OFFSET_Y,ElementConsts_Fields.LABEL_OFFSET_Y));

			m_label.Location = new Point(theTabPage.Width-resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_LABEL_RIGHT_DELTA,ElementConsts_Fields.LABEL_FROM_RIGHT_DELTA),loc.Y);
			m_label.Size = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_LABEL_WIDTH,ControlPropertyConsts_Fields.LABEL_WIDTH),resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_LABEL_HEIGHT,ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.DATABASE_NO_MNEMONIC_LABEL_TEXT);
			m_label.AutoSize = true;
			// Anchoring to Top and Right keeps both labels at a fixed distance from the right edge
			// when the page is resized, which matches how their X was derived.
			m_label.Anchor    = (System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Right);

			// As with loc, only the Y of dbLoc reaches the name label's location.
			Point dbLoc = new Point(m_elementPosition.X + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_DBNAME_OFFSET_X,ElementConsts_Fields.DATABASE_NAME_OFFSET_X),
									m_elementPosition.Y + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_DBNAME_OFFSET_Y,ElementConsts_Fields.DATABASE_NAME_OFFSET_Y));

			m_databaseName.Location = new Point(theTabPage.Width - resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_DBNAME_RIGHT_DELTA,ElementConsts_Fields.DATABASE_NAME_FROM_RIGHT_DELTA),dbLoc.Y);
			m_databaseName.Size = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_DBNAME_WIDTH,ControlPropertyConsts_Fields.DATABASE_NAME_WIDTH),resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_DBNAME_DBNAME_HEIGHT,ControlPropertyConsts_Fields.DATABASE_NAME_HEIGHT));
			m_databaseName.TabStop = false;
			m_databaseName.AutoSize = true;
			m_databaseName.Anchor    = (System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Right);

			// Both labels become children of the page, so they are shown and laid out with it.
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_databaseName);
		}
		/// <summary>
		/// Both controls are labels with no input, so there is nothing to enable or disable.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction) interactor;
			// The cast throws if the interaction is not a tablespace interaction. The name is read
			// once here and does not change until load runs again.
			m_databaseName.Text = m_interactor.Database.Name;
		}


		~DatabaseName()
		{
			m_interactor = null;

		}
	}
}
