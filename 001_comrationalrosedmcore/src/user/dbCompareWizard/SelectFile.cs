using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.IO;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
    /// <summary>
    /// Summary description for SelectFile.
    /// </summary>
    public class SelectFile : IWizardPage
    {
        private System.Windows.Forms.Label m_scriptLabel;
        private System.Windows.Forms.TextBox m_scriptPath;
        private System.Windows.Forms.Button m_browseButton;

        public virtual string HeaderTitle {get{ return GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_FILE_PAGE_HEADER_TITLE );}}
        public virtual string HeaderSubtitle{get{ return GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_FILE_PAGE_HEADER_SUBTITLE );}}
        /// <summary>
        /// This is the index of the page the wizard moves to on Next. It must be kept in step if
        /// the wizard's page order changes.
        /// </summary>
        public virtual int NextPage{get{ return 4; }}
        /// <summary>
        /// This is the index of the page the wizard moves to on Back.
        /// </summary>
        public virtual int PreviousPage{get{ return 1; }}
        public virtual bool AutoForward{get{ return false; }} 

        /// <summary>
        /// This constructor puts the GUI controls onto the specified wizard page
        /// </summary>
        public  SelectFile(System.Windows.Forms.Control control)
        {
                // create the controls for this panel
                m_scriptLabel = new System.Windows.Forms.Label();
                m_scriptPath  = new System.Windows.Forms.TextBox();
                m_browseButton= new System.Windows.Forms.Button();

                ResourceLoader l = GUIResources.queryGUIResources().queryResourceLoader();
                // Each position and size is read from the localized resources. The matching
                // ControlPropertyConsts_Fields value is passed with each key as its second
                // argument.
                m_scriptLabel.Location = new System.Drawing.Point(
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_LABEL_LOCATION_X, ControlPropertyConsts_Fields.SCRIPT_LABEL_LOCATION_X ),
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_LABEL_LOCATION_Y, ControlPropertyConsts_Fields.SCRIPT_LABEL_LOCATION_Y));
                m_scriptLabel.Size = new System.Drawing.Size(
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_LABEL_SIZE_X, ControlPropertyConsts_Fields.SCRIPT_LABEL_SIZE_X ),
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_LABEL_SIZE_Y, ControlPropertyConsts_Fields.SCRIPT_LABEL_SIZE_Y ));
                m_scriptLabel.TabIndex = ControlPropertyConsts_Fields.SCRIPT_LABEL_TAB_INDEX;
                m_scriptLabel.TabStop = false;
                m_scriptLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.SCRIPT_LABEL_TEXT );
                // The controls start hidden. Show makes them visible and hide hides them again, so
                // they appear only while this page is active.
                m_scriptLabel.Visible = false;

                m_scriptPath.Location = new System.Drawing.Point(
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_PATH_LOCATION_X, ControlPropertyConsts_Fields.SCRIPT_PATH_LOCATION_X ),
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_PATH_LOCATION_Y, ControlPropertyConsts_Fields.SCRIPT_PATH_LOCATION_Y ));
                m_scriptPath.Size = new System.Drawing.Size(
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_PATH_SIZE_X, ControlPropertyConsts_Fields.SCRIPT_PATH_SIZE_X ),
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_PATH_SIZE_Y, ControlPropertyConsts_Fields.SCRIPT_PATH_SIZE_Y ));
                m_scriptPath.TabIndex = ControlPropertyConsts_Fields.SCRIPT_PATH_TAB_INDEX;
                m_scriptPath.Text = "";
                m_scriptPath.Visible = false;

                m_browseButton.Location = new System.Drawing.Point(
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_BTN_LOCATION_X, ControlPropertyConsts_Fields.BROWSE_BUTTON_LOCATION_X ),
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_BTN_LOCATION_Y, ControlPropertyConsts_Fields.BROWSE_BUTTON_LOCATION_Y ));
                m_browseButton.Size = new System.Drawing.Size(
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_BTN_SIZE_X, ControlPropertyConsts_Fields.BROWSE_BUTTON_SIZE_X ),
                    l.queryInteger( LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_FILE_BTN_SIZE_Y, ControlPropertyConsts_Fields.BROWSE_BUTTON_SIZE_Y ));
                m_browseButton.TabIndex = ControlPropertyConsts_Fields.BROWSE_BUTTON_TAB_INDEX;
                m_browseButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.BROWSE_BUTTON_TEXT_2 );
                m_browseButton.Visible = false;
                // The handler is attached once, here. Showing the page again does not add a second
                // handler.
                m_browseButton.Click += new System.EventHandler(this.onClickBrowse);

                // put the controls onto this panel
                control.Controls.Add(m_scriptLabel);
                control.Controls.Add(m_scriptPath);
                control.Controls.Add(m_browseButton);
        }
        /// <summary>
        ///  this panel is presented to the user
        /// </summary>
        public virtual bool show(IWizardInteraction interactor)
        {
            // get data from the interaction
            m_scriptPath.Text = ((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).Target.DataSource;

            // display a folder browser to specify a script, text box to display path
            m_scriptLabel.Visible = true;
            m_scriptPath.Visible = true;
            m_browseButton.Visible = true;
            // The text box must already sit on a form here, because FindForm returns null
            // otherwise. Focus goes to the path so the user can type at once.
            m_scriptPath.FindForm().ActiveControl = m_scriptPath;

            // true means operation successful
            // false means we cannot display this panel for some reason
            //  e.g. because some information is not available
            return true;
        }
        /// <summary>
        /// called just before the next panel comes up
        /// </summary>
        public virtual void hide(IWizardInteraction interactor)
        {
            // record any user input by setting it into the interaction
            if( null != interactor )
            {
                // The interactor must be an ICompareAndSyncDMAndDatabaseWizardInteraction, or the
                // cast throws InvalidCastException. Target is read, changed and then assigned back
                // to the interaction.
                ITargetInteraction target = ((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).Target;
                // The text is stored exactly as typed, with no trimming.
                target.DataSource = m_scriptPath.Text;
                ((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).Target = target;
            }

            // hide the panel
            m_scriptLabel.Visible = false;
            // The controls are hidden even when interactor is null, so they never stay on screen
            // behind the next page.
            m_scriptPath.Visible = false;
            m_browseButton.Visible = false;
        }
        /// <summary>
        /// Returns true if the user may go back to the previous page
        /// </summary>
        public virtual bool querySupportsBackButton()
        {
            return true;
        }
        /// <summary>
        /// Returns true if we don't want to allow the user to cancel
        /// (i.e. end this wizard without completing it)
        /// </summary>
        public virtual bool querySupportsCancelButton()
        {
            // Let the user cancel the action
            return true;
        }
        /// <summary>
        /// Returns true if we support resizing
        /// </summary>
        public virtual bool querySupportsResizing()
        {
            // Tell the Wizard Dialog that we don't want it to resize
            // for this page (because the controls are finely positioned)
            return false;
        }
        /// <summary>
        /// This method is called just before the user moves to the next page.  At this point we have the opportunity to
        /// prevent him from moving on because the information he/she just entered is invalid.
        /// </summary>
        public virtual bool validateData(IWizardInteraction interactor)
        {
            bool isValid = false;
            // File.Exists returns false for an empty text, a missing file and a directory, so each
            // of these shows the message and keeps the user on this page.
            string path = m_scriptPath.Text;

            // check to see if the path is valid
            if (File.Exists(path) && File.GetAttributes(path) != FileAttributes.Directory)
            {
                isValid = true;
            }
            else
            {
                isValid = false;
                ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
                // display a message box to let the user know that the path is invalid
                System.Windows.Forms.MessageBox.Show( m_scriptPath.FindForm(), res.queryString( LocalizedResourcesConsts_Fields.INVALID_PATH ),
                                                      res.queryString( LocalizedResourcesConsts_Fields.DB_COMPARE_TITLEBAR_TEXT ) );
            }
            return isValid;
        }

        ~SelectFile()
        {
        }

        /// <summary>
        /// Implements the "Browse" button functionality
        /// </summary>
        private void onClickBrowse(System.Object source, System.EventArgs event_Renamed)
        {
            System.Windows.Forms.OpenFileDialog browseForFile = new OpenFileDialog();
            browseForFile.Filter = GUIResources.queryGUIResources().queryResourceLoader().queryString( LocalizedResourcesConsts_Fields.FILE_FILTER );
            // FilterIndex is one-based, so 1 selects the first filter in the string.
            browseForFile.FilterIndex = 1 ;
            browseForFile.InitialDirectory = "";

            int button = (int)browseForFile.ShowDialog();
            if (System.Windows.Forms.DialogResult.OK == (System.Windows.Forms.DialogResult)button)
            {
                // Only OK replaces the path. If the dialog is cancelled, the earlier text is kept.
                m_scriptPath.Text = browseForFile.FileName;
            }
        }

        static SelectFile()
        {
        }

        /// <summary>
        /// Constants for controls
        /// </summary>
        private struct ControlPropertyConsts_Fields{
            /// <summary>
            /// Constants for "Script" label
            /// </summary>
            public static readonly int SCRIPT_LABEL_SIZE_X = 34;
            /// <summary>
            /// The label spans x 0 to 34 and starts at y 3, so its text lines up with the text box
            /// at x 35.
            /// </summary>
            public static readonly int SCRIPT_LABEL_SIZE_Y = 13;
            public static readonly int SCRIPT_LABEL_LOCATION_X = 0;
            public static readonly int SCRIPT_LABEL_LOCATION_Y = 3;
            /// <summary>
            /// The tab indexes 6, 8 and 10 give the order label, path, button.
            /// </summary>
            public static readonly int SCRIPT_LABEL_TAB_INDEX = 6;

            /// <summary>
            /// Constants for Path
            /// </summary>
            public static readonly int SCRIPT_PATH_SIZE_X = 370;
            public static readonly int SCRIPT_PATH_SIZE_Y = 20;
            public static readonly int SCRIPT_PATH_LOCATION_X = 35;
            public static readonly int SCRIPT_PATH_LOCATION_Y = 0;
            public static readonly int SCRIPT_PATH_TAB_INDEX = 8;

            /// <summary>
            /// Constants for Browse button
            /// </summary>
            public static readonly int BROWSE_BUTTON_SIZE_X = 75;
            public static readonly int BROWSE_BUTTON_SIZE_Y = 23;
            /// <summary>
            /// The button spans x 330 to 405 (330 + 75), so its right edge lines up with the text
            /// box. It starts at y 29, below the 20-high text box.
            /// </summary>
            public static readonly int BROWSE_BUTTON_LOCATION_X = 330;
            public static readonly int BROWSE_BUTTON_LOCATION_Y = 29;
            public static readonly int BROWSE_BUTTON_TAB_INDEX = 10;
        }
    }
}
