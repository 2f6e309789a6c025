/*
 * Runs one wizard page in a compare-and-sync flow. The page asks where a DDL script should be
 * saved and whether the script should also be run against a database. The constructor builds a
 * label, a path box, a Browse button, an Execute checkbox and a group box, sizes them from
 * resource values, adds them hidden to the host control and wires the Browse and checkbox events.
 * show copies SaveDDLScriptPath, Execute and Target from the interaction into the controls and
 * reveals them, and hide writes the values back and hides the controls again. validateData checks
 * the path by opening it for writing. When execution is requested, it also tests the database
 * connection and asks the user to confirm.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
    /// <summary>
    /// Implements IWizardPage with one fixed set of controls that stay on the host control for the
    /// page's lifetime; the page shows and hides itself by toggling their Visible flags rather than
    /// adding and removing them.
    /// </summary>
    public class SelectDatabaseAndFile : com.rational.rose.dm.core.user.foundation.IWizardPage
    {
        /// <summary>
        /// Read from the resource loader on every access, so the header follows the loaded
        /// localized strings instead of a cached copy.
        /// </summary>
        public virtual String HeaderTitle
        {
            get
            {
                return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FE_SELECT_DATABASE_PAGE_HEADER_TITLE);
            }
            
        }
        public virtual String HeaderSubtitle
        {
            get
            {
                return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FE_SELECT_DATABASE_PAGE_HEADER_SUBTITLE);
            }
            
        }
        /// <summary>
        /// A fixed page number, not derived from anything on this page, so changing the page order
        /// means editing it here and in PreviousPage.
        /// </summary>
        public virtual int NextPage
        {
            get
            {
                return 8;
            }

        }
        public virtual int PreviousPage
        {
            get
            {
                return 6;
            }
        }
        public virtual bool AutoForward
        {
            get
            {
                return false;
            }

        }
        /// <summary>
        /// Default geometry in pixels and tab order for the page's controls, each passed to the
        /// resource loader next to a matching layout key in the constructor. Tab indices step by
        /// two (2, 4, 6, 8, 10), giving the order label, path box, Browse, checkbox, group box.
        /// </summary>
        private struct ControlPropertyConsts_Fields
        {
            public readonly static int FILE_PATH_LABEL_SIZE_X = 62;
            public readonly static int FILE_PATH_LABEL_SIZE_Y = 13;
            public readonly static int FILE_PATH_LABEL_LOCATION_X = 0;
            public readonly static int FILE_PATH_LABEL_LOCATION_Y = 3;
            public readonly static int FILE_PATH_LABEL_TAB_INDEX = 2;
            public readonly static int FILE_PATH_EDIT_SIZE_X = 337;
            public readonly static int FILE_PATH_EDIT_SIZE_Y = 20;
            public readonly static int FILE_PATH_EDIT_LOCATION_X = 63;
            public readonly static int FILE_PATH_EDIT_LOCATION_Y = 0;
            public readonly static int FILE_PATH_EDIT_TAB_INDEX = 4;
            public readonly static int BROWSE_BUTTON_SIZE_X = 75;
            public readonly static int BROWSE_BUTTON_SIZE_Y = 23;
            public readonly static int BROWSE_BUTTON_LOCATION_X = 325;
            public readonly static int BROWSE_BUTTON_LOCATION_Y = 27;
            public readonly static int BROWSE_BUTTON_TAB_INDEX = 6;
            public readonly static int EXECUTE_CHECKBOX_SIZE_X = 68;
            public readonly static int EXECUTE_CHECKBOX_SIZE_Y = 13;
            public readonly static int EXECUTE_CHECKBOX_LOCATION_X = 0;
            public readonly static int EXECUTE_CHECKBOX_LOCATION_Y = 55;
            public readonly static int EXECUTE_CHECKBOX_TAB_INDEX = 8;
            public readonly static int GROUPBOX_SIZE_X = 409;
            public readonly static int GROUPBOX_SIZE_Y = 124;
            public readonly static int GROUPBOX_LOCATION_X = 0;
            public readonly static int GROUPBOX_LOCATION_Y = 76;
            public readonly static int GROUPBOX_TAB_INDEX = 10;
        }
        
        private System.Windows.Forms.Label m_filePathLabel;
        private System.Windows.Forms.TextBox m_filePathEdit;
        private System.Windows.Forms.Button m_browseButton;
        private System.Windows.Forms.CheckBox m_executeCheckBox;
        private System.Windows.Forms.GroupBox m_groupBox;
        /// <summary>
        /// Built over m_groupBox and used to load and save the connection Target; its Enabled flag
        /// follows the Execute checkbox through onCheckedChangedExecute.
        /// </summary>
        private com.rational.rose.dm.core.user.foundation.DatabaseConnectionInformation m_databaseConnectionInformation;
        
        /// <summary>
        /// control is the surface that receives all five controls; they are created hidden and
        /// appear only once show runs.
        /// </summary>
        public SelectDatabaseAndFile(System.Windows.Forms.Control control)
        {
            m_filePathLabel = new System.Windows.Forms.Label();
            m_filePathEdit = new System.Windows.Forms.TextBox();
            m_browseButton = new System.Windows.Forms.Button();
            m_executeCheckBox = new System.Windows.Forms.CheckBox();
            m_groupBox = new System.Windows.Forms.GroupBox();
            // Must come after m_groupBox is created, because that instance is handed to it.
            m_databaseConnectionInformation = new com.rational.rose.dm.core.user.foundation.DatabaseConnectionInformation(m_groupBox);
            com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
            // Each coordinate and size comes from queryInteger with a layout key and, as second
            // argument, the matching ControlPropertyConsts_Fields value; for example the label's X
            // pairs DB_COMPWIZ_SEL_DBFILE_LABEL_LOCATION_X with 0 and its Y pairs the _Y key with
            // 3.
            m_filePathLabel.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_LABEL_LOCATION_X,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_LABEL_LOCATION_X),
                                                               resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_LABEL_LOCATION_Y,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_LABEL_LOCATION_Y));
            m_filePathLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_LABEL_SIZE_X,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_LABEL_SIZE_X),
                                                           resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_LABEL_SIZE_Y,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_LABEL_SIZE_Y));
            m_filePathLabel.TabIndex = ControlPropertyConsts_Fields.FILE_PATH_LABEL_TAB_INDEX;
            m_filePathLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FILE_PATH_LABEL_TEXT);
            m_filePathLabel.Visible = false;
            m_filePathEdit.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_EDIT_LOCATION_X,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_EDIT_LOCATION_X),
                                                               resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_EDIT_LOCATION_Y,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_EDIT_LOCATION_Y));
            m_filePathEdit.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_EDIT_SIZE_X,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_EDIT_SIZE_X),
                                                           resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_EDIT_SIZE_Y,
                                                                                            ControlPropertyConsts_Fields.FILE_PATH_EDIT_SIZE_Y));
            m_filePathEdit.TabIndex = ControlPropertyConsts_Fields.FILE_PATH_EDIT_TAB_INDEX;
            m_filePathEdit.Text = "";
            m_filePathEdit.Visible = false;
            m_browseButton.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_BROWSE_LOCATION_X,
                                                                                            ControlPropertyConsts_Fields.BROWSE_BUTTON_LOCATION_X),
                                                               resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_BROWSE_LOCATION_Y,
                                                                                            ControlPropertyConsts_Fields.BROWSE_BUTTON_LOCATION_Y));
            m_browseButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_BROWSE_SIZE_X,
                                                                                            ControlPropertyConsts_Fields.BROWSE_BUTTON_SIZE_X),
                                                          resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_BROWSE_SIZE_Y,
                                                                                            ControlPropertyConsts_Fields.BROWSE_BUTTON_SIZE_Y));
            m_browseButton.TabIndex = ControlPropertyConsts_Fields.BROWSE_BUTTON_TAB_INDEX;
            m_browseButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.BROWSE_BUTTON_TEXT_2);
            m_browseButton.Visible = false;
            // Browse fills m_filePathEdit from a save-file dialog.
            m_browseButton.Click += new System.EventHandler(this.onClickBrowse);
            m_executeCheckBox.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_CHKBOX_LOCATION_X,
                                                                                            ControlPropertyConsts_Fields.EXECUTE_CHECKBOX_LOCATION_X),
                                                                  resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_CHKBOX_LOCATION_Y,
                                                                                            ControlPropertyConsts_Fields.EXECUTE_CHECKBOX_LOCATION_Y));
            m_executeCheckBox.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_CHKBOX_SIZE_X,
                                                                                            ControlPropertyConsts_Fields.EXECUTE_CHECKBOX_SIZE_X),
                                                              resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_CHKBOX_SIZE_Y,
                                                                                            ControlPropertyConsts_Fields.EXECUTE_CHECKBOX_SIZE_Y));
            m_executeCheckBox.TabIndex = ControlPropertyConsts_Fields.EXECUTE_CHECKBOX_TAB_INDEX;
            m_executeCheckBox.TabStop = true;
            m_executeCheckBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.EXECUTE_CHECKBOX_TEXT);
            m_executeCheckBox.Visible = false;
            // Starts checked, so the connection section begins enabled. The CheckedChanged handler
            // is attached only on the next line, so it does not run for this initial value.
            m_executeCheckBox.Checked = true;
            m_executeCheckBox.CheckedChanged += new System.EventHandler(this.onCheckedChangedExecute);
            m_groupBox.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_GRPBOX_LOCATION_X,
                                                                                            ControlPropertyConsts_Fields.GROUPBOX_LOCATION_X),
                                                           resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_GRPBOX_LOCATION_Y,
                                                                                            ControlPropertyConsts_Fields.GROUPBOX_LOCATION_Y));
            m_groupBox.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_GRPBOX_SIZE_X,
                                                                                            ControlPropertyConsts_Fields.GROUPBOX_SIZE_X),
                                                      resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_DBFILE_GRPBOX_SIZE_Y,
                                                                                            ControlPropertyConsts_Fields.GROUPBOX_SIZE_Y));
            m_groupBox.TabIndex = ControlPropertyConsts_Fields.GROUPBOX_TAB_INDEX;
            // The group box only holds the connection section and takes no tab focus itself.
            m_groupBox.TabStop = false;
            m_groupBox.Text = "";
            m_groupBox.Visible = false;
            control.Controls.Add(m_filePathLabel);
            control.Controls.Add(m_filePathEdit);
            control.Controls.Add(m_browseButton);
            control.Controls.Add(m_executeCheckBox);
            control.Controls.Add(m_groupBox);
        }
        
        /// <summary>
        /// Expects interactor to implement ICompareAndSyncDMAndDatabaseWizardInteraction; the cast
        /// throws InvalidCastException otherwise, and a null interactor fails on the first property
        /// read. Always returns true.
        /// </summary>
        public virtual bool show(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
        {
            com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction iCompareAndSyncInteraction =
                  (com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction) interactor;
            // The stored path is shown as is; validateData later tests whatever text the box holds
            // at that time.
            m_filePathEdit.Text = iCompareAndSyncInteraction.SaveDDLScriptPath;
            m_filePathLabel.Visible = true;
            m_filePathEdit.Visible = true;
            m_browseButton.Visible = true;
            // Only a target that supports DDL execution gets the checkbox and connection group
            // shown. For any other target the checkbox is forced unchecked and stays hidden, so
            // hide stores Execute as false and leaves Target alone.
            if (true == iCompareAndSyncInteraction.Target.querySupportDDLExecution())
            {
                // Assigning Checked raises CheckedChanged only when the value actually changes.
                // For example, going from true to a stored Execute of false runs
                // onCheckedChangedExecute and disables the connection section.
                m_executeCheckBox.Checked = iCompareAndSyncInteraction.Execute;
                m_databaseConnectionInformation.load(iCompareAndSyncInteraction.Target);
                m_executeCheckBox.Visible = true;
                m_groupBox.Visible = true;
             }
            else
            {
                m_executeCheckBox.Checked = false;
            }
            // Moves keyboard focus to the path box on its containing form each time the page is
            // shown.
            m_filePathEdit.FindForm().ActiveControl = m_filePathEdit;
            return true;
        }
        
        /// <summary>
        /// With a null interactor nothing is written back; the controls are only hidden.
        /// </summary>
        public virtual void hide(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
        {
            if (interactor != null)
            {
                com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction iCompareAndSyncInteraction =
                    (com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction)
                        interactor;
                iCompareAndSyncInteraction.SaveDDLScriptPath = m_filePathEdit.Text;
                // Target is rebuilt from the connection fields only when execution is chosen; when
                // unchecked, the interaction keeps whatever Target it already had.
                if (true == m_executeCheckBox.Checked)
                {
                    iCompareAndSyncInteraction.Execute = true;
                    ((com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction)
                        interactor).Target = m_databaseConnectionInformation.save();
                }
                else
                    iCompareAndSyncInteraction.Execute = false;
            }
            // Runs whether or not an interactor was given, so the page's controls never stay
            // visible after hide.
            m_filePathLabel.Visible = false;
            m_filePathEdit.Visible = false;
            m_browseButton.Visible = false;
            m_executeCheckBox.Visible = false;
            m_groupBox.Visible = false;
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
            return true;
        }
        
        /// <summary>
        /// Returns false after showing a message box on any failure. The interactor is cast and
        /// used only when the Execute box is checked.
        /// </summary>
        public virtual bool validateData(com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction interactor)
        {
            bool isValid = true;
            com.rational.rose.dm.util.resources.ResourceLoader resourceLoader;
            resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
            try
            {
                //
                // Test the validity of the path!
                //
                Stream fs1 = File.Open(m_filePathEdit.Text, FileMode.OpenOrCreate, FileAccess.Write);
                // The open just above checks the path by touching the file. OpenOrCreate with
                // Write access creates a missing file as an empty file and leaves an existing one
                // as it is. An empty or malformed path, a missing folder or denied access throws
                // into the catch below. Closing here releases the handle straight away.
                fs1.Close();
                // With Execute unchecked, the path check alone decides the result.
                if (true == m_executeCheckBox.Checked)
                {
                    // The interaction's Target is replaced before the connection is tested, so it
                    // holds the entered settings even when the test fails or the user declines.
                    com.rational.rose.dm.core.collaboration.interaction.modelElements.ITargetInteraction target =
                        m_databaseConnectionInformation.save();
                    
                    ((com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction)
                     interactor).Target = target;
                    
                    if (true == target.testConnection())
                    {
                        isValid = true;
                        int result;
                        // The connection works, so the user must confirm with Yes or No. Yes keeps
                        // isValid true and No makes it false. Both sides of the comparison are
                        // DialogResult values cast to int.
                        result = (int) System.Windows.Forms.MessageBox.Show(m_executeCheckBox.FindForm(), resourceLoader.queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_DATABASE_AND_FILE_PAGE_WARNING_MESSAGE),
                                                      resourceLoader.queryString(LocalizedResourcesConsts_Fields.DDL_EXECUTION_CONFIRMATION_TITLEBAR_TEXT),
                                                      System.Windows.Forms.MessageBoxButtons.YesNo);
                        if ((int) System.Windows.Forms.DialogResult.Yes == result)
                            isValid = true;
                        else
                            isValid = false;
                    }
                    else
                    {
                        // A failed test shows the CONNECTION_FAILED text and returns false without
                        // asking for confirmation.
                        System.Windows.Forms.MessageBox.Show(m_executeCheckBox.FindForm(),
                                                        resourceLoader.queryString(LocalizedResourcesConsts_Fields.CONNECTION_FAILED),
                                                        resourceLoader.queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_TITLEBAR_TEXT));
                        isValid = false;
                    }
                }
            }
            catch (System.Exception)
            {
                // Every exception raised in the try block lands here, including any from save or
                // testConnection, and is reported with the INVALID_PATH text.
                isValid = false;
                System.Windows.Forms.MessageBox.Show(m_executeCheckBox.FindForm(),
                                                resourceLoader.queryString(LocalizedResourcesConsts_Fields.INVALID_PATH),
                                                resourceLoader.queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_TITLEBAR_TEXT));
            }
            return isValid;
        }
        private void onCheckedChangedSave(System.Object source, System.EventArgs event_Renamed) 
        {
            if (true == ((CheckBox)source).Checked)
            {
                m_filePathEdit.Enabled = true;
                m_browseButton.Enabled = true;
                    
            }
            else
            {
                m_filePathEdit.Enabled = false;
                m_browseButton.Enabled = false;
            }
        }
        
        /// <summary>
        /// Enables the connection section exactly when the Execute box is checked. source is cast
        /// to CheckBox, so only checkbox events may be routed here.
        /// </summary>
        private void onCheckedChangedExecute(System.Object source, System.EventArgs event_Renamed) 
        {
            if (true == ((CheckBox)source).Checked)
            {
                m_databaseConnectionInformation.Enabled = true;
            }
            else
            {
                m_databaseConnectionInformation.Enabled = false;
            }
        }    
            
        /// <summary>
        /// Shows a save-file dialog with the localized filter. FilterIndex is 1-based, so 1 selects
        /// the first filter entry. Only an OK result copies the chosen name into the path box;
        /// cancelling leaves the existing text unchanged.
        /// </summary>
        private void onClickBrowse(System.Object source, System.EventArgs event_Renamed) 
        {
            SaveFileDialog saveFileDialog;
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FILE_FILTER);
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.InitialDirectory = "";
            int result;
            result = (int)saveFileDialog.ShowDialog();
            if((int)DialogResult.OK == result)
                m_filePathEdit.Text = saveFileDialog.FileName;
        }
    }
}
