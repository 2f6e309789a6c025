/*
 * Lets the user pick a reverse-engineering target and a script file path on one wizard page. The
 * constructor creates five hidden controls and adds them to the supplied parent control. show
 * fills the target combo box from querySupportedTargets, selects the current target by name and
 * fills the path box from that target's DataSource. hide writes the path back into the selected
 * target and hands that target to setTarget. validateData blocks leaving the page unless the path
 * names an existing file, and onClickBrowse fills the path from an open-file dialog.
 */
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
	/// Wizard page to reverse engineer from a Script file.
	/// </summary>
	public class SelectFile : IWizardPage
	{
		/// <summary>
		/// The page holds these five controls for its whole life; only show and hide change their
		/// visibility, and the parent control passed to the constructor holds them in its Controls
		/// collection.
		/// </summary>
		private Label m_databaseLabel;
		private ComboBox m_database;
		private Label m_scriptLabel;
		private TextBox m_scriptPath;
		private Button m_browseButton;


        /// <summary>
        /// Default layout values in pixels, each passed to the resource loader together with a
        /// localized key. For example, the browse button's right edge is 330 + 75 = 405, the same
        /// as the script path box's right edge, 69 + 336 = 405.
        /// </summary>
        private struct ControlPropertyConsts
        {
            public static readonly int DATABASE_LABEL_SIZE_X=68;
            public static readonly int DATABASE_LABEL_SIZE_Y=13;
            public static readonly int DATABASE_LABEL_LOCATION_X=0;
            public static readonly int DATABASE_LABEL_LOCATION_Y=3;
            /// <summary>
            /// Tab indices rise in steps of two (2 through 10), so tabbing goes from the target
            /// combo box to the path box and then to the browse button; the two labels set TabStop
            /// to false.
            /// </summary>
            public static readonly int DATABASE_LABEL_TAB_INDEX=2;
            public static readonly int DATABASE_COMBOBOX_SIZE_X=160;
            public static readonly int DATABASE_COMBOBOX_SIZE_Y=21;
            public static readonly int DATABASE_COMBOBOX_LOCATION_X=69;
            public static readonly int DATABASE_COMBOBOX_LOCATION_Y=0; 
            public static readonly int DATABASE_COMBOBOX_TAB_INDEX=4;
            public static readonly int SCRIPT_LABEL_SIZE_X=68;
            public static readonly int SCRIPT_LABEL_SIZE_Y=13;
            public static readonly int SCRIPT_LABEL_LOCATION_X=0;
            /// <summary>
            /// Each label sits 3 pixels below its box (3 against 0 in the first row, 30 against 27
            /// in the second), which lines the label text up with the text inside the box.
            /// </summary>
            public static readonly int SCRIPT_LABEL_LOCATION_Y=30; 
            public static readonly int SCRIPT_LABEL_TAB_INDEX=6;
            public static readonly int SCRIPT_PATH_SIZE_X=336;
            public static readonly int SCRIPT_PATH_SIZE_Y=20;
            public static readonly int SCRIPT_PATH_LOCATION_X=69;
            public static readonly int SCRIPT_PATH_LOCATION_Y=27;
            public static readonly int SCRIPT_PATH_TAB_INDEX=8;
            public static readonly int BROWSE_BUTTON_SIZE_X=75;
            public static readonly int BROWSE_BUTTON_SIZE_Y=23;
            public static readonly int BROWSE_BUTTON_LOCATION_X=330;
            public static readonly int BROWSE_BUTTON_LOCATION_Y=56;
            public static readonly int BROWSE_BUTTON_TAB_INDEX=10;
        }

        /// <summary>
        /// Draws the target label and combox box (file, ddl, etc...)  as well as the file
        /// browse button and text area to hold the path of the selected script.
        /// </summary>
        /// <param name="control"></param>
        public SelectFile(Control control)
        {
            // All controls are created before any layout is applied, because the Controls.Add
            // calls at the end need every one of them.
            m_databaseLabel = new Label();
            m_database=new ComboBox();
            m_scriptLabel = new Label();
            m_scriptPath=new TextBox();
            m_browseButton=new Button();

            // The loader is fetched once and reused for every position and size; each call pairs a
            // localized key with the matching ControlPropertyConsts value.
            ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();

            //
            // database label
            //
            m_databaseLabel.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBLBL_LOC_X,ControlPropertyConsts.DATABASE_LABEL_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBLBL_LOC_Y,ControlPropertyConsts.DATABASE_LABEL_LOCATION_Y));
            m_databaseLabel.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBLBL_SIZE_X,ControlPropertyConsts.DATABASE_LABEL_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBLBL_SIZE_Y,ControlPropertyConsts.DATABASE_LABEL_SIZE_Y));
            m_databaseLabel.TabIndex = ControlPropertyConsts.DATABASE_LABEL_TAB_INDEX;
            m_databaseLabel.TabStop = false;
            m_databaseLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TARGET_LABEL_TEXT);
            // Every control starts hidden; it stays hidden until show makes it visible, and hide
            // hides it again.
            m_databaseLabel.Visible = false;
            //
            // database combo box
            //
            m_database.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBCBOX_LOC_X,ControlPropertyConsts.DATABASE_COMBOBOX_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBCBOX_LOC_Y,ControlPropertyConsts.DATABASE_COMBOBOX_LOCATION_Y));
            m_database.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBCBOX_SIZE_X,ControlPropertyConsts.DATABASE_COMBOBOX_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_DBCBOX_SIZE_Y,ControlPropertyConsts.DATABASE_COMBOBOX_SIZE_Y));
            m_database.TabIndex = ControlPropertyConsts.DATABASE_COMBOBOX_TAB_INDEX;
            m_database.Text = "";
            // DropDownList stops the user from typing free text, so SelectedItem can only be one
            // of the ComboBoxItem objects added in show, or null.
            m_database.DropDownStyle = ComboBoxStyle.DropDownList;
            m_database.Visible = false;
            //
            // script label
            //
            m_scriptLabel.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_LBL_LOC_X,ControlPropertyConsts.SCRIPT_LABEL_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_LBL_LOC_Y,ControlPropertyConsts.SCRIPT_LABEL_LOCATION_Y));
            m_scriptLabel.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_LBL_SIZE_X,ControlPropertyConsts.SCRIPT_LABEL_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_LBL_SIZE_Y,ControlPropertyConsts.SCRIPT_LABEL_SIZE_Y));
            m_scriptLabel.TabIndex = ControlPropertyConsts.SCRIPT_LABEL_TAB_INDEX;
            m_scriptLabel.TabStop = false;
            m_scriptLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.SCRIPT_LABEL_TEXT);
            m_scriptLabel.Visible = false;
            //
            // script text box.
            //
            m_scriptPath.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_PATH_LOC_X,ControlPropertyConsts.SCRIPT_PATH_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_PATH_LOC_Y,ControlPropertyConsts.SCRIPT_PATH_LOCATION_Y));
            m_scriptPath.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_PATH_SIZE_X,ControlPropertyConsts.SCRIPT_PATH_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_SCRPT_PATH_SIZE_Y,ControlPropertyConsts.SCRIPT_PATH_SIZE_Y));
            m_scriptPath.TabIndex = ControlPropertyConsts.SCRIPT_PATH_TAB_INDEX;
            // Stays empty until show copies the current target's DataSource into it.
            m_scriptPath.Text = "";
            m_scriptPath.Visible = false;
            //
            // browse button
            //
            m_browseButton.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_BRWSE_BTN_LOC_X,ControlPropertyConsts.BROWSE_BUTTON_LOCATION_X),loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_BRWSE_BTN_LOC_Y,ControlPropertyConsts.BROWSE_BUTTON_LOCATION_Y));
            m_browseButton.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_BRWSE_BTN_SIZE_X,ControlPropertyConsts.BROWSE_BUTTON_SIZE_X), loader.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELFILE_BRWSE_BTN_SIZE_Y,ControlPropertyConsts.BROWSE_BUTTON_SIZE_Y));
            m_browseButton.TabIndex = ControlPropertyConsts.BROWSE_BUTTON_TAB_INDEX;
            m_browseButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.BROWSE_BUTTON_TEXT_2);
            m_browseButton.Visible = false;
            // Clicking the button runs onClickBrowse, which can replace the text in m_scriptPath.
            m_browseButton.Click += new System.EventHandler(onClickBrowse);

            // 
            // add controls to form control collection
            //
            control.Controls.Add(m_databaseLabel);
            // Controls are added in the same order as their tab indices.
            control.Controls.Add(m_database);
            control.Controls.Add(m_scriptLabel);
            control.Controls.Add(m_scriptPath);
            control.Controls.Add(m_browseButton);
		}
        /// <summary>
        /// Get the header title string.
        /// </summary>
        /// <returns> String header title</returns>
        public virtual System.String HeaderTitle
        {
            get
            {
                // Read from the resource loader on every get, so the text always comes from the
                // loader's current strings.
                return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_FILE_PAGE_HEADER_TITLE);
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
                return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_FILE_PAGE_HEADER_SUBTITLE);
            }
        }

        /// <summary>
        /// Entry point into the wizard page.  Populates the combobox and the path
        /// to the files from the target.
        /// </summary>
        /// <param name="interactor">IWizardInteraction</param>
        /// <returns>bool</returns>
        public virtual bool show(IWizardInteraction interactor)
        {
            ArrayList list= new ArrayList(10);
            // Casting assumes the wizard passes an IReverseEngWizardInteraction; any other type
            // throws InvalidCastException here.
            ITargetIterator iter = ((IReverseEngWizardInteraction) interactor).querySupportedTargets();
            while (iter.hasMore())
                list.Add(new ComboBoxItem(this,iter.next()));
            // The targets are copied into an array so that AddRange can add them all in one call.
            object[] array=new object[list.Count];
            list.CopyTo(array);
            // Items are rebuilt on every call, so returning to this page lists each target once.
            // FindStringExact then selects the first match.
            m_database.Items.Clear();
            m_database.Items.AddRange(array);
            // FindStringExact compares against ComboBoxItem.ToString, which is the target's Name.
            // If no item matches it returns -1, and setting SelectedIndex to -1 leaves nothing
            // selected.
            m_database.SelectedIndex = m_database.FindStringExact(((IReverseEngWizardInteraction) interactor).getTarget().Name);
            m_databaseLabel.Visible = true;
            m_database.Visible = true;
            m_scriptLabel.Visible = true;
            m_scriptPath.Visible = true;
            m_browseButton.Visible = true;
            // FindForm returns the form that contains the combo box, and setting ActiveControl
            // there puts the keyboard focus on the combo box.
            m_database.FindForm().ActiveControl = m_database;
            // use the target.DataSource for the default path
            m_scriptPath.Text = ((IReverseEngWizardInteraction) interactor).getTarget().DataSource;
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
            {
                // The target object held by the selected ComboBoxItem is changed in place: its
                // DataSource takes the path box text, and that same object is then passed to
                // setTarget.
                ITargetInteraction target = ((ComboBoxItem)m_database.SelectedItem).ITargetInteraction;
                target.DataSource = m_scriptPath.Text;
                ((IReverseEngWizardInteraction) interactor).setTarget(target);
            }
            // The controls are hidden whether or not an interactor was given; only the save step
            // depends on it.
            m_databaseLabel.Visible = false;
            m_database.Visible = false;
            m_scriptLabel.Visible = false;
            m_scriptPath.Visible = false;
            m_browseButton.Visible = false;
        }

        /// <summary>
        /// Get/Set the next page to navigate.
        /// </summary>
        /// <returns> int the next page</returns>
        public virtual int NextPage
        {
            get
            {
                // Always 5, whichever target is selected. SelectDatabase, by contrast, returns 4
                // for targets that support per-schema operations.
                return 5;            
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
                // Back always goes to page 1.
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
        /// <returns> bool</returns>
        /// <param name="interactor">IWizardInteraction</param>
        public virtual bool validateData(IWizardInteraction interactor)
        {
            // Unlike SelectDatabase.validateData, this check does not touch the target or call
            // setTarget. It only looks at the path text.
            bool retValue=false;
            string fileName = m_scriptPath.Text;
            // The check passes only when File.Exists is true and the attributes are not exactly
            // Directory. An empty box fails File.Exists, so it goes to the else branch.
            if ((System.IO.File.Exists(fileName)) && System.IO.File.GetAttributes(fileName) != System.IO.FileAttributes.Directory)
                retValue=true;
            else
            {
                retValue = false;
                ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
                // The form is passed as the message box owner, so the box is modal to the wizard
                // window; the wizard title bar text is used as its caption.
                System.Windows.Forms.MessageBox.Show(m_scriptPath.FindForm(), loader.queryString(LocalizedResourcesConsts_Fields.INVALID_PATH),loader.queryString(LocalizedResourcesConsts_Fields.RE_WIZARD_TITLEBAR_TEXT));
            }
            return retValue;
        }

        /// <summary>
        /// The finalizer only empties the combo box; the ComboBoxItem objects in it are not
        /// otherwise released here.
        /// </summary>
        ~SelectFile()
        {
            m_database.Items.Clear();
        }

        /// <summary>
        /// Class to represent an item into the combobox.  
        /// </summary>
        private  class ComboBoxItem
        {
            /// <summary>
            /// Stores the page that created this item; the Enclosing_Instance property reads this
            /// reference back.
            /// </summary>
            private void InitBlock(SelectFile enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public ComboBoxItem (SelectFile enclosingInstance, ITargetInteraction interactor)
            {
                InitBlock(enclosingInstance);
                m_interactor = interactor;
            }
            /// <summary>
            /// The combo box displays this text, and FindStringExact in show matches against it.
            /// When there is no target it returns an empty string.
            /// </summary>
            public override String ToString ()
            {
                String ret = new StringBuilder("").ToString();
                if (m_interactor!= null)
                    ret = m_interactor.Name;
                return ret;
            }
            ~ComboBoxItem()
            {
                m_interactor = null;
            }
            /// <summary>
            /// Returns the target this item wraps, or null when the item was created with no
            /// target.
            /// </summary>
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
            public SelectFile Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            private SelectFile enclosingInstance;
            private  ITargetInteraction m_interactor ;
        }

        /// <summary>
        /// Browse button click, puts up the Open File dialog of the path of the
        /// combobox.
        /// </summary>
        private void  onClickBrowse(System.Object source, System.EventArgs event_Renamed)
        {
            // A new dialog is created on each click; the filter string comes from resources, and
            // index 1 selects its first entry.
            System.Windows.Forms.OpenFileDialog openFile=new System.Windows.Forms.OpenFileDialog();
            openFile.Filter = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FILE_FILTER);
            openFile.FilterIndex=1;
            // Both the starting folder and the file name come from the current text, so the dialog
            // opens at whatever path the user last typed or picked.
            openFile.InitialDirectory=m_scriptPath.Text;
            openFile.FileName=m_scriptPath.Text;
            DialogResult result;
            // Any exception from ShowDialog is treated as Cancel, so the path box is left as it
            // was.
            try
            {
                result=openFile.ShowDialog();
            }
            catch (System.Exception)
            {
                result = DialogResult.Cancel;
            }

            // Only an OK result replaces the path; Cancel, or an exception caught above, leaves
            // m_scriptPath unchanged.
            if( DialogResult.OK == result )
            {
                m_scriptPath.Text=openFile.FileName;
            }
        }
	}
} 
