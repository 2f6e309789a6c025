/*
 * Shows the wizard's opening page: a bold title and a description label, both created hidden and
 * added to the host control. show makes them visible and hide hides them again. The page keeps no
 * other state, ignores the interaction it is given and always validates. Positions and sizes come
 * from resource loader keys, each paired with a value from the nested constant struct, and the
 * header title and subtitle are empty.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
  public class WelcomePage : IWizardPage
  {
    virtual public string HeaderTitle
    {
      get
      {
        return "";
      }
      
    }
    virtual public string HeaderSubtitle
    {
      get
      {
        return "";
      }
      
    }
    /// <summary>
    /// Forward goes to the configuration-type page.
    /// </summary>
    virtual public int NextPage
    {
      get
      {
        return DBCompareWizardPageTypes.CONFIG_TYPE_PAGE;
      }
      
    }
    /// <summary>
    /// Refers to this page itself; querySupportsBackButton returns false, so back is never offered
    /// here.
    /// </summary>
    virtual public int PreviousPage
    {
      get
      {
        return DBCompareWizardPageTypes.WELCOME_PAGE;
      }
      
    }
    virtual public bool AutoForward
    {
      get
      {
        return (false);
      }
      
    }
    private Label m_title;
    private Label m_description;
    
    public WelcomePage(Control control)
    {
      m_title = new Label();
      m_description = new Label();
      
      ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
      
      // The font family name is localized, while the size is fixed at 12 points bold, so a locale
      // can change the face but not the size.
      m_title.Font = new Font(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.WELCOME_PAGE_TITLE_FONT), 12, FontStyle.Bold, GraphicsUnit.Point);
      m_title.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_TITLE_LOCATION_X, ControlPropertyConsts_Fields.TITLE_LOCATION_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_TITLE_LOCATION_Y, ControlPropertyConsts_Fields.TITLE_LOCATION_Y));
      m_title.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_TITLE_SIZE_X, ControlPropertyConsts_Fields.TITLE_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_TITLE_SIZE_Y, ControlPropertyConsts_Fields.TITLE_SIZE_Y));
      m_title.TabIndex = ControlPropertyConsts_Fields.TITLE_TAB_INDEX;
      m_title.TabStop = false;
      m_title.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_WELCOME_PAGE_TITLE_TEXT);
      m_title.Visible = false;
      
      m_description.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_DESCR_LOCATION_X, ControlPropertyConsts_Fields.DESCRIPTION_LOCATION_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_DESCR_LOCATION_Y, ControlPropertyConsts_Fields.DESCRIPTION_LOCATION_Y));
      m_description.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_DESCR_SIZE_X, ControlPropertyConsts_Fields.DESCRIPTION_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_WELCOME_DESCR_SIZE_Y, ControlPropertyConsts_Fields.DESCRIPTION_SIZE_Y));
      m_description.TabIndex = ControlPropertyConsts_Fields.DESCRIPTION_TAB_INDEX;
      m_description.TabStop = false;
      m_description.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_WELCOME_PAGE_DESCRIPTION_TEXT);
      m_description.Visible = false;
      
      control.Controls.Add(m_title);
      control.Controls.Add(m_description);
    }
    
    /// <summary>
    /// Values passed to queryInteger together with each layout key. The title starts at y 16 and is
    /// 60 pixels high, so it ends at 76, leaving a gap before the description at 85.
    /// </summary>
    private struct ControlPropertyConsts_Fields{
        public static readonly int TITLE_SIZE_X = 275;
        public static readonly int TITLE_SIZE_Y = 60;
        public static readonly int TITLE_LOCATION_X = 5;
        public static readonly int TITLE_LOCATION_Y = 16;
        public static readonly int TITLE_TAB_INDEX = 2;
        public static readonly int DESCRIPTION_SIZE_X = 275;
        public static readonly int DESCRIPTION_SIZE_Y = 200;
        public static readonly int DESCRIPTION_LOCATION_X = 5;
        public static readonly int DESCRIPTION_LOCATION_Y = 85;
        public static readonly int DESCRIPTION_TAB_INDEX = 4;
    }

    /// <summary>
    /// Has nothing to load from the interaction, so it always returns true.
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
    
    /**
    * Returns true if the wizard framework should enable WIZARD_BACK_BUTTON  on this page
    * @return boolean :	 the flag indicating whether to enable WIZARD_BACK_BUTTON  or not
    */
    public virtual bool querySupportsBackButton()
    {
      return (false);
    }
    
    /**
    * Returns true if the wizard framework should enable WIZARD_CANCEL_BUTTON  on this page
    * @return boolean :	 the flag indicating whether to enable WIZARD_CANCEL_BUTTON  or not
    */
    public virtual bool querySupportsCancelButton()
    {
      // Cancel is off on this page, unlike the two sync pages in this document.
      return (false);
    }
    
    /**
    * This method determines if a wizard page will resize if the wizard
    * is resized.
    */
    public virtual bool querySupportsResizing()
    {
      return (false);
    }
    
    /**
    * Each page is responsible for validating its own data when the user
    * clicks the next or finish buttons.
    * @return boolean : indicating whether validation was successful
    */
    public virtual bool validateData(IWizardInteraction interactor)
    {
      // The page holds only labels and nothing editable, so validation always passes.
      bool retVal = true;
      return retVal;
    }
  } // End of class WelcomePage
} // End of namespace com.rational.rose.dm.core.user.dbCompareWizard
