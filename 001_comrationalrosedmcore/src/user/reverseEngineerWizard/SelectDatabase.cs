using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	/// <summary>
	/// Status page for the reverse engineer wizard when a user selects the database
	/// </summary>
	public class SelectDatabase : IWizardPage
	{		
		/// <summary>
		/// The label, combo box and group box are created hidden and added to the shared host
		/// control; only show makes them visible and hide hides them again, so several pages can
		/// share one host control.
		/// </summary>
		private Label m_databaseLabel;
		private ComboBox m_database;
		private GroupBox m_groupBox;
        private DatabaseConnectionInformation m_databaseConnectionInformation;
        private IReverseEngWizardInteraction m_interactor;

        /// <summary>
        /// Default layout in pixels, used only when the localized resources supply no integer for a
        /// key. For example, the combo box starts at x 81 unless RENGRWZRD_SELDB_DBASE_LOC_X
        /// overrides it.
        /// </summary>
        private struct ControlPropertyConsts
        {
            public static readonly int DATABASE_LABEL_SIZE_X=68;
            public static readonly int DATABASE_LABEL_SIZE_Y=13;
            public static readonly int DATABASE_LABEL_LOCATION_X=12;
            public static readonly int DATABASE_LABEL_LOCATION_Y=3; 
            public static readonly int DATABASE_LABEL_TAB_INDEX=2;
            public static readonly int DATABASE_COMBOBOX_SIZE_X=160;
            public static readonly int DATABASE_COMBOBOX_SIZE_Y=21;
            public static readonly int DATABASE_COMBOBOX_LOCATION_X=81;
            public static readonly int DATABASE_COMBOBOX_LOCATION_Y=0; 
            public static readonly int DATABASE_COMBOBOX_TAB_INDEX=4;
            public static readonly int GROUPBOX_SIZE_X=409;
            public static readonly int GROUPBOX_SIZE_Y=144;
            public static readonly int GROUPBOX_LOCATION_X=0;
            public static readonly int GROUPBOX_LOCATION_Y=25;   
            public static readonly int GROUPBOX_TAB_INDEX=6;
        }

        /// <summary>
        /// Draws the target label, combobox and group box containing the 
        /// connection information 
        /// </summary>
        /// <param name="control"></param>
        public SelectDatabase(Control control)
        {
            m_databaseLabel = new Label();
            m_database=new ComboBox();
            m_groupBox=new GroupBox();
            // The connection-details editor draws into m_groupBox, so the group box must exist
            // before this call, and it is shown and hidden along with the page.
            m_databaseConnectionInformation=new DatabaseConnectionInformation(m_groupBox);

            ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();

            //
            // label
            //
            m_databaseLabel.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_LABEL_LOC_X,ControlPropertyConsts.DATABASE_LABEL_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_LABEL_LOC_Y,ControlPropertyConsts.DATABASE_LABEL_LOCATION_Y));
            m_databaseLabel.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_LABEL_SIZE_X,ControlPropertyConsts.DATABASE_LABEL_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_LABEL_SIZE_Y,ControlPropertyConsts.DATABASE_LABEL_SIZE_Y));
            m_databaseLabel.TabIndex = ControlPropertyConsts.DATABASE_LABEL_TAB_INDEX;
            m_databaseLabel.TabStop = false;
            m_databaseLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TARGET_LABEL_TEXT);
            m_databaseLabel.Visible = false;

            //
            // combo box
            //
            m_database.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_DBASE_LOC_X,ControlPropertyConsts.DATABASE_COMBOBOX_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_DBASE_LOC_Y,ControlPropertyConsts.DATABASE_COMBOBOX_LOCATION_Y));
            m_database.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_DBASE_SIZE_X,ControlPropertyConsts.DATABASE_COMBOBOX_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_DBASE_SIZE_Y,ControlPropertyConsts.DATABASE_COMBOBOX_SIZE_Y));
            m_database.TabIndex = ControlPropertyConsts.DATABASE_COMBOBOX_TAB_INDEX;
            m_database.Text = "";
            m_database.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached before any items exist. Setting SelectedIndex in show raises
            // it, which loads the chosen target's connection details into the group box.
            m_database.SelectedIndexChanged += new System.EventHandler(onDatabaseSelectedIndexChanged);
            m_database.Visible = false;

            //
            // group box
            //
            m_groupBox.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_GBOX_LOC_X,ControlPropertyConsts.GROUPBOX_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_GBOX_LOC_Y,ControlPropertyConsts.GROUPBOX_LOCATION_Y));
            m_groupBox.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_GBOX_SIZE_X,ControlPropertyConsts.GROUPBOX_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELDB_GBOX_SIZE_Y,ControlPropertyConsts.GROUPBOX_SIZE_Y));
            m_groupBox.TabIndex = ControlPropertyConsts.GROUPBOX_TAB_INDEX;
            m_groupBox.TabStop = false;
            m_groupBox.Text = "";
            m_groupBox.Visible = false;

            //
            // add controls to form control collection
            //
            control.Controls.Add(m_databaseLabel);
            control.Controls.Add(m_database);
            control.Controls.Add(m_groupBox);
        }

        /// <summary>
        /// Get the header title string.
        /// </summary>
        /// <returns> String header title</returns>
        public virtual System.String HeaderTitle
        {
            get
            {
                return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_DATABASE_PAGE_HEADER_TITLE);
            }
        }

        /// <summary>
        /// Get the header subtitle string.
        /// </summary>
        /// <returns> String header subtitle</returns>
        public virtual System.String HeaderSubtitle
        {
            get
            {
                return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_DATABASE_PAGE_HEADER_SUBTITLE);
            }
        }

        /// <summary>
        /// Entry point into the reverse engineer wizard.  Populates the combobox with
        /// the supported targets.
        /// </summary>
        /// <param name="interactor">IWizardInteraction</param>
        /// <returns>bool</returns>
        public virtual bool show(IWizardInteraction interactor)
        {
            // The cast throws if the wizard passes any interaction that is not
            // IReverseEngWizardInteraction. The stored reference is read later by NextPage.
            m_interactor = (IReverseEngWizardInteraction)interactor;
            ArrayList list= new ArrayList(10);
            ITargetIterator iter = ((IReverseEngWizardInteraction) interactor).querySupportedTargets();
            while (iter.hasMore())
                list.Add(new ComboBoxItem(this,iter.next()));
            object[] array=new object[list.Count];
            list.CopyTo(array);
            // Items are added on the first call only, so a page shown a second time lists each
            // target once and keeps its selection and the connection details entered.
            if (m_database.Items.Count == 0)
                m_database.Items.AddRange(array);
            // The match is on the target's display Name, so the list and the current target must
            // use the same Name string. If nothing matches, FindStringExact returns -1, which
            // clears the selection, and no connection details are loaded.
            m_database.SelectedIndex = m_database.FindStringExact(((IReverseEngWizardInteraction) interactor).getTarget().Name);
            m_databaseLabel.Visible = true;
            m_database.Visible = true;
            m_groupBox.Visible = true;
            // FindForm needs the combo box to be on a form already, and the constructor guarantees
            // this by adding it to the host control.
            m_database.FindForm().ActiveControl = m_database;
            return true;
        }

        /// <summary>
        /// Called when leaving the page.
        /// </summary>
        /// <param name="interactor">IWizardInteraction</param>
        public virtual void hide(IWizardInteraction interactor)
        {
            // takes care of store information if next button was pressed
            if (interactor!=null)
                ((IReverseEngWizardInteraction)interactor).setTarget(m_databaseConnectionInformation.save());
            m_databaseLabel.Visible = false;
            m_database.Visible = false;
            m_groupBox.Visible = false;
        }

        /// <summary>
        /// Get/Set the next page to navigate.
        /// </summary>
        /// <returns> int the next page</returns>
        public virtual int NextPage
        {
            get
            {
                // The numbers are wizard page indexes. Targets that support per-schema operations
                // go on to page 4 and all others to page 5. m_interactor is set only in show, so
                // this must not be read before show has run.
                int ret = 5;
                if (m_interactor.getTarget().querySupportsPerSchemaOps())
                     ret = 4;
                return ret;
            }
        }

        /// <summary>
        /// Get/Set the previous page to navigate.
        /// </summary>
        /// <returns> int the previous page</returns>
        public virtual int PreviousPage
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Getter/Setter for auto forwarding the page.  Only used when the next and back buttons
        /// aren't supported
        /// </summary>
        /// <returns> bool whether to forward automatically</returns>
        public virtual bool AutoForward
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defines whether the back button is supported.
        /// </summary>
        /// <returns>bool back button support</returns>
        public virtual bool querySupportsBackButton()
        {
            return true;
        }

        /// <summary>
        /// Defines whether the cancel button is supported.
        /// </summary>
        /// <returns> bool cancel button support</returns>
        public virtual bool querySupportsCancelButton()
        {
            return true;
        }

        /// <summary>
        /// Defines whether resizing is supported.
        /// </summary>
        /// <returns> bool resizing support</returns>
        public virtual bool querySupportsResizing()
        {
            return false;
        }

        /// <summary>
        /// Call this method to validate the user entry before forwarding the page
        /// to another URI. This method should return true if all validations are satisfied.
        /// </summary>
        /// <returns>bool whether the validation was a success.</returns>
        /// <param name="interactor">IWizardInteraction</param>
        public virtual bool validateData(IWizardInteraction interactor)
        {

            bool retValue=true;
            // The target is stored on the wizard before it is tested, so a failed test still
            // leaves the edited connection details on the wizard.
            ITargetInteraction target= m_databaseConnectionInformation.save();
            ((IReverseEngWizardInteraction)interactor).setTarget(target);
            // This makes a live connection attempt, which can take as long as the target's
            // connection timeout. If it fails, a message is shown and the page stays put because
            // the method returns false.
            if (!target.testConnection())
            {
                ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
                System.Windows.Forms.MessageBox.Show(m_groupBox.FindForm(), loader.queryString(LocalizedResourcesConsts_Fields.CONNECTION_FAILED),loader.queryString(LocalizedResourcesConsts_Fields.RE_WIZARD_TITLEBAR_TEXT));
                retValue = false;
            }
            else
                retValue= true;
            return retValue;
        }

        /// <summary>
        /// Class to represent an item into the combobox.  
        /// </summary>
        private class ComboBoxItem
        {
            private void InitBlock(SelectDatabase enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public ComboBoxItem(SelectDatabase enclosingInstance, ITargetInteraction interactor)
            {
                InitBlock(enclosingInstance);
                m_interactor = interactor;
            }

            public override String ToString()
            {
                // This yields an empty string. An item with no interaction is therefore listed as
                // a blank entry instead of causing a null dereference.
                String ret = new StringBuilder("").ToString();
                if (m_interactor != null)
                    ret = m_interactor.Name;
                return ret;
            }
            ~ComboBoxItem()
            {
                m_interactor = null;
            }
            public virtual ITargetInteraction ITargetInteraction
            {
                // Returns the ITargetInteraction 
                get
                {
                    ITargetInteraction ret = null;
                    if (m_interactor != null)
                        ret = m_interactor;
                    return ret;
                }

            }
            public SelectDatabase Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }

            private SelectDatabase enclosingInstance;
            private ITargetInteraction m_interactor;
        }

        ~SelectDatabase()
        {
            m_interactor = null;
            m_database.Items.Clear();
        }
        private void onDatabaseSelectedIndexChanged(System.Object source, System.EventArgs event_Renamed)
        {
            // When SelectedIndex is set to -1, SelectedItem is null and nothing is loaded.
            if (m_database.SelectedItem != null && ((ComboBoxItem)m_database.SelectedItem).ITargetInteraction != null)
                m_databaseConnectionInformation.load(((ComboBoxItem)m_database.SelectedItem).ITargetInteraction);
        }
    }
}
