/*
 * Builds the welcome step of the forward engineering wizard as two labels, a title and a
 * description. The constructor sizes, places and fills them from the GUI resource loader, then
 * adds both to the host control hidden. The wizard shows and hides the page by toggling their
 * visibility. Navigation and button support are reported through fixed property and method
 * results.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
namespace com.rational.rose.dm.core.user.forwardEngineerWizard
{
	public class WelcomePage:IWizardPage
	{
		#region Fields
		/// <summary>
		/// Both labels live for the page's lifetime; they are built once and only their Visible
		/// flag changes afterwards.
		/// </summary>
		private Label m_title = new Label();  
		private Label m_description = new Label();
		#endregion Fields
		
		#region Properties
		/// <summary>
		/// Both header strings are empty, so this page supplies no header text of its own.
		/// </summary>
		public virtual String HeaderTitle
		{
			get{ return "";}
		}
		public virtual String HeaderSubtitle
		{
			get{ return "";}
		}
		
#region IWizardPage Members
		/// <summary>
		/// The page always reports 1 as its next page and 0 as its previous page, whatever the user
		/// has done.
		/// </summary>
		public virtual int NextPage
		{
			get { return 1; }
		}
		public virtual int PreviousPage
		{
			get { return 0; }
		}
		/// <summary>
		/// With AutoForward false, the page never asks to be skipped past automatically.
		/// </summary>
		public virtual bool AutoForward
		{
			get { return false; }
		}
#endregion

#endregion Properties
		
		/** Constructor for WelcomePage */
		public WelcomePage(Control control)
		{
			#region Initalization
            // The loader is fetched once and reused for the layout numbers, although the font and
            // text lines below query it again.
            ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();


			// The font face name comes from resources, but the size (12 points) and bold style are
			// fixed here.
			m_title.Font = new Font(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.WELCOME_PAGE_TITLE_FONT), 12, FontStyle.Bold, GraphicsUnit.Point);
			// Each coordinate is read with queryInteger, passing a resource key and a
			// ControlPropertyConsts number as the second argument; with those numbers the title
			// sits at (5, 16) and is 275 by 60.
			m_title.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_TITLE_LOC_X , ControlPropertyConsts.TITLE_LOCATION_X),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_TITLE_LOC_Y , ControlPropertyConsts.TITLE_LOCATION_Y));
			m_title.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_TITLE_SIZE_X , ControlPropertyConsts.TITLE_SIZE_X),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_TITLE_SIZE_Y , ControlPropertyConsts.TITLE_SIZE_Y));
			m_title.TabIndex = ControlPropertyConsts.TITLE_TAB_INDEX;
			m_title.TabStop = false;
			m_title.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FE_WELCOME_PAGE_TITLE_TEXT);
			// The labels start hidden so the host control can hold several pages without showing
			// them until show is called.
			m_title.Visible = false;
			m_description.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_DESCR_LOC_X ,ControlPropertyConsts.DESCRIPTION_LOCATION_X),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_DESCR_LOC_Y , ControlPropertyConsts.DESCRIPTION_LOCATION_Y));
			m_description.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_DESCR_SIZE_X ,ControlPropertyConsts.DESCRIPTION_SIZE_X),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_WELCOME_DESCR_SIZE_Y ,ControlPropertyConsts.DESCRIPTION_SIZE_Y));
			m_description.TabIndex = ControlPropertyConsts.DESCRIPTION_TAB_INDEX;
			m_description.TabStop = false;
			m_description.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FE_WELCOME_PAGE_DESCRIPTION_TEXT);
			m_description.Visible = false;
			#endregion Initalization

			// Adding the labels parents them to the host control, so they appear in the host's
			// Controls collection.
			control.Controls.Add(m_title);
			control.Controls.Add(m_description);
		}
		#region Methods
		/// <summary>
		/// Showing can't fail here: it just makes both labels visible and returns true.
		/// </summary>
		public virtual bool show(IWizardInteraction interactor)
		{
			m_title.Visible = true;
			m_description.Visible = true;
			return true;
		}
		public virtual void hide(IWizardInteraction interactor)
		{
			m_title.Visible = false;
			m_description.Visible = false;
		}
		public virtual bool querySupportsBackButton()
		{
			return true;
		}
		public virtual bool querySupportsCancelButton()
		{
			return true;
		}
		public virtual bool querySupportsResizing()
		{
			return false;
		}
		/// <summary>
		/// No input is collected on this page, so validation always passes.
		/// </summary>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
		#endregion Methods
		#region Nested Classes
		/// <summary>
		/// Default layout numbers: the title spans Y 16 to 76 and the description starts at Y 85,
		/// leaving a 9 pixel gap.
		/// </summary>
		private struct ControlPropertyConsts
		{
			public readonly static int TITLE_SIZE_X = 275;
			public readonly static int TITLE_SIZE_Y = 60;
			
			public readonly static int TITLE_LOCATION_X = 5;
			public readonly static int TITLE_LOCATION_Y = 16;
			public readonly static int TITLE_TAB_INDEX = 2;
			
			public readonly static int DESCRIPTION_SIZE_X = 275;
			public readonly static int DESCRIPTION_SIZE_Y = 200;
			
			public readonly static int DESCRIPTION_LOCATION_X = 5;
			public readonly static int DESCRIPTION_LOCATION_Y = 85;
			public readonly static int DESCRIPTION_TAB_INDEX = 4;
		}
		#endregion Nested Classes
	}
}
