using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
   using System.Drawing;
   using System.Windows.Forms;
   using com.rational.rose.dm.core.collaboration.interaction.modelElements;
   using com.rational.rose.dm.core.user.foundation;
   using com.rational.rose.dm.util.resources;

   /// <exclude/>
   public class SelectDatabase : IWizardPage
   {
      #region [Constructors]

      public SelectDatabase(Control control)
      {
         m_groupBox = new GroupBox();
         // The connection fields live inside the group box, so showing or hiding the box shows or
         // hides them all.
         m_databaseConnectionInformation = new DatabaseConnectionInformation(m_groupBox);
         ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

         //m_groupBox
         this.m_groupBox.Location = 
            new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DB_GROUP_BOX_LOCATION_X, ControlPropertyConsts.GROUPBOX_LOCATION_X),
                                     resources.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DB_GROUP_BOX_LOCATION_Y, ControlPropertyConsts.GROUPBOX_LOCATION_Y));
         this.m_groupBox.Size = 
            new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DB_GROUP_BOX_SIZE_X, ControlPropertyConsts.GROUPBOX_SIZE_X),
                                    resources.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DB_GROUP_BOX_SIZE_Y, ControlPropertyConsts.GROUPBOX_SIZE_Y));
         this.m_groupBox.TabIndex = ControlPropertyConsts.GROUPBOX_TAB_INDEX;
         this.m_groupBox.TabStop = false;
         this.m_groupBox.Text = "";
         this.m_groupBox.Visible = false;

         control.Controls.Add(this.m_groupBox);

      }

      #endregion

      #region [Methods]

      /// <summary>
      /// Gets the header title of the select database page
      /// </summary>
      public virtual string HeaderTitle
      {
         get
         {
            return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_DATABASE_PAGE_HEADER_TITLE);
         }
      }

      /// <summary>
      /// Gets the header subtitle of the select database page
      /// </summary>
      public virtual string HeaderSubtitle
      {
         get
         {
            return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_DATABASE_PAGE_HEADER_SUBTITLE);
         }
      }

      /// <summary>
      /// Gets the the id of the next page
      /// </summary>
      public virtual int NextPage
      {
         get
         {
            // This is the progress page's id, matching the PreviousPage of that page.
            int id = 4;
                      
            return id;
         }
      }

      /// <summary>
      /// Gets the ID of the previous page
      /// </summary>
      public virtual int PreviousPage
      {
         get
         {
            // Back returns to page 1.
            return 1;
         }
      }
    
      /// <summary>
      /// Determine the page should auto forward.
      /// </summary>
      public virtual bool AutoForward
      {
         get
         {
            // The user must press Next. The validateData connection test runs before the wizard
            // moves on.
            return false;
         }
      }

      /// <summary>
      /// Show the select database page
      /// </summary>
      /// <param name="interactor">Wizard interactor who controls the wizard interaction</param>
      public virtual bool show(IWizardInteraction interactor)
      {
         this.m_groupBox.Visible = true;
         // The current target is reloaded on every show, so returning to this page displays what
         // was last saved.
         m_databaseConnectionInformation.load(((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).Target);

         return true;
      }

      /// <summary>
      /// Hide the select database page
      /// </summary>
      /// <param name="interactor">Wizard interactor who controls the wizard interaction</param>
      public virtual void hide(IWizardInteraction interactor)
      {
         // With a null interactor the entries are discarded and only the box is hidden.
         if (interactor != null)
         {
            ((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).Target = m_databaseConnectionInformation.save();
         }

         this.m_groupBox.Visible = false;
      }

      /// <summary>
      /// Determines if the select database page supports the back button.
      /// </summary>
      /// <returns>True if it supports back button; otherwises, false.</returns>
      public virtual bool querySupportsBackButton()
      {
         return true;
      }

      /// <summary>
      /// Determines if the select database page supports the cancel button.
      /// </summary>
      /// <returns>True if it supports cancel button; otherwises, false.</returns>
      public virtual bool querySupportsCancelButton()
      {
         return true;
      }

      /// <summary>
      /// Determines if the select database page supports resizing.
      /// </summary>
      /// <returns>True if it supports resizing; otherwises, false.</returns>
      public virtual bool querySupportsResizing()
      {
         return false;
      }

      /// <summary>
      /// Validate the data of the select database page.
      /// </summary>
      /// <param name="interactor">Wizard interactor who controls the wizard interaction</param>
      /// <returns>Ture if the data is valid; otherwises, false.</returns>
      public virtual bool validateData(IWizardInteraction interactor)
      {
         bool valid = true;
         // The entered connection is stored on the interactor before it is tested. A failed test
         // still leaves these values as the target.
         ITargetInteraction targetInteraction = m_databaseConnectionInformation.save();
         ((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).Target = targetInteraction;
         // A live connection test gates leaving this page, so the comparison never starts against
         // an unreachable database.
         if(targetInteraction.testConnection())
         {
            valid = true;
         }
         else
         {
            ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
            // The box is modal over the wizard form. Returning false keeps the user on this page
            // to correct the entries.
            MessageBox.Show((Control)m_groupBox.FindForm(), 
               loader.queryString(LocalizedResourcesConsts_Fields.CONNECTION_FAILED), 
               loader.queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_TITLEBAR_TEXT));
            valid = false;
         }

         return valid;
      }

      #endregion

      #region [Private Constants]

      private struct ControlPropertyConsts
      {
         /// <summary>
         /// This is the layout used when the localized resources supply no values.
         /// </summary>
         public static readonly int GROUPBOX_SIZE_X = 409;
         public static readonly int GROUPBOX_SIZE_Y = 124;
         public static readonly int GROUPBOX_LOCATION_X = 0;
         /// <summary>
         /// The y offset of 25 leaves room above the group box.
         /// </summary>
         public static readonly int GROUPBOX_LOCATION_Y = 25;
         public static readonly int GROUPBOX_TAB_INDEX = 6;
      }

      #endregion

      #region [Members]

      private System.Windows.Forms.GroupBox m_groupBox;
      private DatabaseConnectionInformation m_databaseConnectionInformation;
      private ICompareAndSyncDMAndDatabaseWizardInteraction m_interactor;

      #endregion
      /// <exclude/>
      ~SelectDatabase ()
      {
         //release interactor reference.
         m_interactor = null;
      }
   }

}
