/*
 * Shows a forward-engineering wizard page where the user chooses a script file, a database
 * version, optional slash delimiters and whether to execute the DDL against a database connection.
 * The constructor builds every control hidden and adds it to the host control; show copies the
 * interactor's settings into the controls and reveals those the target supports; validateData
 * checks the path, may create the file and tests the connection; hide writes the choices back to
 * the interactor and hides everything again. The wizard is expected to call show, then
 * validateData, then hide, because hide is the only place the version controls are made invisible
 * again.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.forwardEngineerWizard
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util.resources;
	//The screen that appears and takes input about Files and Database connection info for the ForwardEngWizard.
	
	public class SelectDatabaseAndFile : IWizardPage
	{
		//
		// GUI attributes.
		// 
		
		private static class ControlPropertyConsts
		{
			
			//
			// <summary> FilePathLabel Control. </summary>
			// 
			public static readonly int FILE_PATH_LABEL_SIZE_X = 62;
			/// <summary>
			/// For most controls these constants are only the fallback values passed next to a
			/// resource key, so a localized resource can move or resize a control; only the version
			/// label and combo box use them directly.
			/// </summary>
			public static readonly int FILE_PATH_LABEL_SIZE_Y = 13;
			public static readonly int FILE_PATH_LABEL_LOCATION_X = 0;
			public static readonly int FILE_PATH_LABEL_LOCATION_Y = 3;
			/// <summary>
			/// Tab indices rise in steps of two from 2 to 16, but the delimiter checkbox is 5, so
			/// tabbing goes path label, path box, delimiter checkbox, version label and so on.
			/// </summary>
			public static readonly int FILE_PATH_LABEL_TAB_INDEX = 2;
			
			//
			// <summary> FilePathEdit Control. </summary>
			// 
			public static readonly int FILE_PATH_EDIT_SIZE_X = 337;
			public static readonly int FILE_PATH_EDIT_SIZE_Y = 20;
			public static readonly int FILE_PATH_EDIT_LOCATION_X = 63;
			public static readonly int FILE_PATH_EDIT_LOCATION_Y = 0;
			public static readonly int FILE_PATH_EDIT_TAB_INDEX = 4;
			
			//
			// <summary> Version Label Control. </summary>
			// 
			public static readonly int VERSION_LABEL_SIZE_X = 62;
			public static readonly int VERSION_LABEL_SIZE_Y = 13;
			public static readonly int VERSION_LABEL_LOCATION_X = 0;
			public static readonly int VERSION_LABEL_LOCATION_Y = 28;
			public static readonly int VERSION_LABEL_TAB_INDEX = 6;
			
			//
			// <summary> Version ComboBox Control. </summary>
			// 
			public static readonly int VERSION_COMBOBOX_SIZE_X = 40;
			public static readonly int VERSION_COMBOBOX_SIZE_Y = 20;
			public static readonly int VERSION_COMBOBOX_LOCATION_X = 63;
			public static readonly int VERSION_COMBOBOX_LOCATION_Y = 27;
			public static readonly int VERSION_COMBOBOX_TAB_INDEX = 8;
			
			//
			// <summary> BrowseButton Control. </summary>
			// 
			public static readonly int BROWSE_BUTTON_SIZE_X = 75;
			public static readonly int BROWSE_BUTTON_SIZE_Y = 23;
			public static readonly int BROWSE_BUTTON_LOCATION_X = 325;
			public static readonly int BROWSE_BUTTON_LOCATION_Y = 27;
			public static readonly int BROWSE_BUTTON_TAB_INDEX = 10;
			
			//
			// <summary> ExecuteCheckBox Control. </summary>
			// 
			public static readonly int EXECUTE_CHECKBOX_SIZE_X = 68;
			public static readonly int EXECUTE_CHECKBOX_SIZE_Y = 13;
			public static readonly int EXECUTE_CHECKBOX_LOCATION_X = 0;
			public static readonly int EXECUTE_CHECKBOX_LOCATION_Y = 55;
			public static readonly int EXECUTE_CHECKBOX_TAB_INDEX = 12;
			
			//
			// <summary> SlashDelimiterSQLCheckBox Control. </summary>
			// 
			public static readonly int DELIMITER_CHECKBOX_SIZE_X = 319;
			public static readonly int DELIMITER_CHECKBOX_SIZE_Y = 13;
			public static readonly int DELIMITER_CHECKBOX_LOCATION_X = 0;
			public static readonly int DELIMITER_CHECKBOX_LOCATION_Y = 27;
			public static readonly int DELIMITER_CHECKBOX_TAB_INDEX = 5;
			
			//
			// <summary> GroupBox Control. </summary>
			// 
			public static readonly int GROUPBOX_SIZE_X = 409;
			public static readonly int GROUPBOX_SIZE_Y = 150;
			public static readonly int GROUPBOX_LOCATION_X = 0;
			public static readonly int GROUPBOX_LOCATION_Y = 76;
			public static readonly int GROUPBOX_TAB_INDEX = 16;
		}
		
		/// <summary>
		/// All controls are created with the page object; the constructor only sets them up and
		/// hands them to the host control.
		/// </summary>
		private Label m_filePathLabel = new Label();
		private TextBox m_filePathEdit = new TextBox();
		private Label m_versionLabel = new Label();
		private ComboBox m_version = new ComboBox();
		/// <summary>
		/// Only onCheckedChangedSave reads this field, and while it is null that handler only
		/// toggles the path controls and leaves the version list alone.
		/// </summary>
		private IForwardEngWizardInteraction theFEInteractor;
		private Button m_browseButton = new Button();
		private CheckBox m_executeCheckBox = new CheckBox();
		private CheckBox m_slashDelimiterCheckBox = new CheckBox();
		private GroupBox m_groupBox = new GroupBox();
		/// <summary>
		/// Puts the connection fields inside m_groupBox; load fills them from a target, and save
		/// returns a target built from what the user typed.
		/// </summary>
		private DatabaseConnectionInformation m_databaseConnectionInformation;
		
		public virtual string HeaderTitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FE_SELECT_DATABASE_PAGE_HEADER_TITLE);
			}
			
		}
		public virtual string HeaderSubtitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FE_SELECT_DATABASE_PAGE_HEADER_SUBTITLE);
			}
			
		}
		/// <summary>
		/// Fixed page numbers that do not depend on anything chosen on this page.
		/// </summary>
		public virtual int NextPage
		{
			get
			{
				return 3;
			}
			
		}
		public virtual int PreviousPage
		{
			get
			{
				return 1;
			}
			
		}
		/// <summary>
		/// False keeps the wizard on this page until the user moves on.
		/// </summary>
		public virtual bool AutoForward
		{
			get
			{
				return false;
			}
			
		}
		
		public SelectDatabaseAndFile(Control control)
		{
			// Built before the group box gets its position and size, so it only relies on the
			// group box object existing, not on its layout.
			m_databaseConnectionInformation = new DatabaseConnectionInformation(m_groupBox);
			
			ResourceLoader resourcesLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			//
			// FilePath
			// 
			m_filePathLabel.Location = new Point(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_LABEL_LOC_X, ControlPropertyConsts.FILE_PATH_LABEL_LOCATION_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_LABEL_LOC_Y, ControlPropertyConsts.FILE_PATH_LABEL_LOCATION_Y));
			m_filePathLabel.Size = new Size(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_LABEL_SIZE_X, ControlPropertyConsts.FILE_PATH_LABEL_SIZE_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_LABEL_SIZE_Y, ControlPropertyConsts.FILE_PATH_LABEL_SIZE_Y));
			m_filePathLabel.TabIndex = ControlPropertyConsts.FILE_PATH_LABEL_TAB_INDEX;
			m_filePathLabel.Text = resourcesLoader.queryString(LocalizedResourcesConsts_Fields.FILE_PATH_LABEL_TEXT);
			// Every control starts hidden, and show decides which ones appear for the current
			// target.
			m_filePathLabel.Visible = false;
			
			m_filePathEdit.Location = new Point(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EDIT_LOC_X, ControlPropertyConsts.FILE_PATH_EDIT_LOCATION_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EDIT_LOC_Y, ControlPropertyConsts.FILE_PATH_EDIT_LOCATION_Y));
			m_filePathEdit.Size = new Size(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EDIT_SIZE_X, ControlPropertyConsts.FILE_PATH_EDIT_SIZE_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EDIT_SIZE_Y, ControlPropertyConsts.FILE_PATH_EDIT_SIZE_Y));
			m_filePathEdit.TabIndex = ControlPropertyConsts.FILE_PATH_EDIT_TAB_INDEX;
			m_filePathEdit.Text = "";
			m_filePathEdit.Visible = false;
			
			//
			// Version
			// 
			m_versionLabel.Location = new Point(ControlPropertyConsts.VERSION_LABEL_LOCATION_X, ControlPropertyConsts.VERSION_LABEL_LOCATION_Y);
			// Unlike the other controls, the version label and combo box take no resource override
			// and always use the constant layout.
			m_versionLabel.Size = new Size(ControlPropertyConsts.VERSION_LABEL_SIZE_X, ControlPropertyConsts.VERSION_LABEL_SIZE_Y);
			m_versionLabel.TabIndex = ControlPropertyConsts.VERSION_LABEL_TAB_INDEX;
			m_versionLabel.TabStop = false;
			m_versionLabel.Text =  GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.VERSION_LABEL_TEXT);
			m_versionLabel.Visible = false;
			
			m_version.Location = new Point(ControlPropertyConsts.VERSION_COMBOBOX_LOCATION_X, ControlPropertyConsts.VERSION_COMBOBOX_LOCATION_Y);
			m_version.Size = new Size(ControlPropertyConsts.VERSION_COMBOBOX_SIZE_X, ControlPropertyConsts.VERSION_COMBOBOX_SIZE_Y);
			m_version.TabIndex = ControlPropertyConsts.VERSION_COMBOBOX_TAB_INDEX;
			m_version.Text = "";
			// DropDownList stops free typing, so SelectedItem can only be one of the boxed ints
			// that show adds.
			m_version.DropDownStyle = ComboBoxStyle.DropDownList;
			m_version.Visible = false;
			
			//
			// BrowseButton
			// 
			m_browseButton.Location = new Point(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_BTN_LOC_X, ControlPropertyConsts.BROWSE_BUTTON_LOCATION_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_BTN_LOC_Y, ControlPropertyConsts.BROWSE_BUTTON_LOCATION_Y));
			m_browseButton.Size = new Size(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_BTN_SIZE_X, ControlPropertyConsts.BROWSE_BUTTON_SIZE_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_BTN_SIZE_Y, ControlPropertyConsts.BROWSE_BUTTON_SIZE_Y));
			m_browseButton.TabIndex = ControlPropertyConsts.BROWSE_BUTTON_TAB_INDEX;
			m_browseButton.Text = resourcesLoader.queryString(LocalizedResourcesConsts_Fields.BROWSE_BUTTON_TEXT_2);
			m_browseButton.Visible = false;
			// The browse button is wired here, but the delimiter checkbox gets no handler, so its
			// value is only read in hide.
			m_browseButton.Click+=new System.EventHandler(this.onClickBrowse);
			
			//
			// Execute DDL
			// 
			m_executeCheckBox.Location = new Point(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EXEC_LOC_X, ControlPropertyConsts.EXECUTE_CHECKBOX_LOCATION_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EXEC_LOC_Y, ControlPropertyConsts.EXECUTE_CHECKBOX_LOCATION_Y));
			m_executeCheckBox.Size = new Size(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EXEC_SIZE_X, ControlPropertyConsts.EXECUTE_CHECKBOX_SIZE_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_EXEC_SIZE_Y, ControlPropertyConsts.EXECUTE_CHECKBOX_SIZE_Y));
			m_executeCheckBox.TabIndex = ControlPropertyConsts.EXECUTE_CHECKBOX_TAB_INDEX;
			m_executeCheckBox.TabStop = true;
			m_executeCheckBox.Text = resourcesLoader.queryString(LocalizedResourcesConsts_Fields.EXECUTE_CHECKBOX_TEXT);
			m_executeCheckBox.Visible = false;
			// Checked is set before CheckedChanged is attached, so onCheckedChangedExecute does
			// not run for this initial value and the connection panel keeps its own default
			// enabled state.
			m_executeCheckBox.Checked = true;
			m_executeCheckBox.CheckedChanged+=new System.EventHandler(this.onCheckedChangedExecute);
			
			//
			// ForwardSlashSQLDelimiter
			// 
			m_slashDelimiterCheckBox.Location = new Point(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_DELIM_LOC_X, ControlPropertyConsts.DELIMITER_CHECKBOX_LOCATION_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_DELIM_LOC_Y, ControlPropertyConsts.DELIMITER_CHECKBOX_LOCATION_Y));
			
			m_slashDelimiterCheckBox.Size = new Size(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_DELIM_SIZE_X, ControlPropertyConsts.DELIMITER_CHECKBOX_SIZE_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_DELIM_SIZE_Y, ControlPropertyConsts.DELIMITER_CHECKBOX_SIZE_Y));
			m_slashDelimiterCheckBox.TabIndex = ControlPropertyConsts.DELIMITER_CHECKBOX_TAB_INDEX;
			m_slashDelimiterCheckBox.TabStop = true;
			m_slashDelimiterCheckBox.Text = resourcesLoader.queryString(LocalizedResourcesConsts_Fields.FORWARD_SLASH_SQL_DELIMITER_CHECKBOX_TEXT);
			m_slashDelimiterCheckBox.Visible = false;
			
			//
			// DatabaseConnectionInformation group box
			// 
			m_groupBox.Location = new Point(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_GBOX_LOC_X, ControlPropertyConsts.GROUPBOX_LOCATION_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_GBOX_LOC_Y, ControlPropertyConsts.GROUPBOX_LOCATION_Y));
			m_groupBox.Size = new Size(resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_GBOX_SIZE_X, ControlPropertyConsts.GROUPBOX_SIZE_X), resourcesLoader.queryInteger(LocalizedResourcesConsts_Fields.ENGRWZRD_SELDBFILE_GBOX_SIZE_Y, ControlPropertyConsts.GROUPBOX_SIZE_Y));
			m_groupBox.TabIndex = ControlPropertyConsts.GROUPBOX_TAB_INDEX;
			m_groupBox.TabStop = false;
			m_groupBox.Text = "";
			m_groupBox.Visible = false;
			
			// The host control owns these controls, and later pages share the same host, so hiding
			// them in hide is what clears this page from view.
			control.Controls.Add(m_filePathLabel);
			control.Controls.Add(m_filePathEdit);
			control.Controls.Add(m_versionLabel);
			control.Controls.Add(m_version);
			control.Controls.Add(m_slashDelimiterCheckBox);
			control.Controls.Add(m_browseButton);
			control.Controls.Add(m_executeCheckBox);
			control.Controls.Add(m_groupBox);
			
		}
		
		//
		// *************************************************** Start Of Methods ***************************************************
		// 
		
		//
		// <summary> Override: Show the Screen and snag data from the interactor.
		//           Fill the GUI with data from the interactor stuff. </summary>
		//           
		// <param> IWizardInteraction interactor: The IWizardInteraction Interactor. </param>
		// 
		// <returns> bool: True, only called if validation is sucessful. </param>
		// 
		public virtual bool show(IWizardInteraction interactor)
		{
			// The cast goes into this local variable, not into the field of the same name, so the
			// field keeps whatever value it had.
			IForwardEngWizardInteraction theFEInteractor = (IForwardEngWizardInteraction) interactor;
			
			m_filePathEdit.Text = theFEInteractor.ScriptPath;
			
			m_filePathLabel.Visible = true;
			m_filePathEdit.Visible = true;
			m_browseButton.Visible = true;
			
			// The delimiter option appears only for targets that support it; otherwise it stays
			// hidden, but its Checked value from an earlier visit remains.
			if (theFEInteractor.getTarget().querySupportForwardSlashSQLDelimiter())
			{
				m_slashDelimiterCheckBox.Visible = true;
				m_slashDelimiterCheckBox.Checked = theFEInteractor.GenerateForwardSlashSQLDelimiter;
			}
			else
				m_slashDelimiterCheckBox.Visible = false;
			
			IDatabaseVersionIterator dbTargetIter = theFEInteractor.querySupportedDatabaseVersions();
			
			bool dbTargetSupportsMultipleVersions;
			
			// The list is rebuilt on every show, so returning with Back does not pile up duplicate
			// versions.
			m_version.Items.Clear();
			if (dbTargetIter != null)
			{
				// Each version is stored as a boxed int, which validateData later unboxes with an
				// (int) cast.
				while (dbTargetIter.hasMore() == true)
					m_version.Items.Add((int) dbTargetIter.next());
				
				// This picks the first version the iterator returned, not the version stored on
				// the target. If the iterator returns nothing, setting index 0 on the empty list
				// throws ArgumentOutOfRangeException.
				m_version.SelectedIndex = 0;
				m_version.Enabled = true;
				dbTargetSupportsMultipleVersions = true;
			}
			else
			{
				//
				// this means we dont know what the version number is (very bad)
				// 
				m_version.Items.Add((int) 0);
				// The single disabled 0 entry keeps SelectedItem non-null, so the (int) cast in
				// validateData still works when no versions are known.
				m_version.SelectedIndex = 0;
				m_version.Enabled = false;
				dbTargetSupportsMultipleVersions = false;
			}
			
			// Nothing here sets the version controls invisible when the flag is false, so they
			// stay hidden only because the constructor or the last hide hid them.
			if (dbTargetSupportsMultipleVersions)
			{
				m_version.Visible = true;
				m_versionLabel.Visible = true;
			}
			
			// The execute option and connection panel appear only when the target can run DDL;
			// otherwise Execute is forced off, so hide and validateData skip the connection.
			if (theFEInteractor.getTarget().querySupportDDLExecution())
			{
				// Setting Checked here fires onCheckedChangedExecute when the value changes, which
				// enables or disables the connection panel to match.
				m_executeCheckBox.Checked = theFEInteractor.Execute;
				m_databaseConnectionInformation.load(theFEInteractor.getTarget());
				m_executeCheckBox.Visible = true;
				m_groupBox.Visible = true;
			}
			else
				m_executeCheckBox.Checked = false;
			
			// Puts the cursor in the path box; FindForm needs the host control to already be on a
			// form.
			m_filePathEdit.FindForm().ActiveControl = m_filePathEdit;
			// Always returns true, so showing this page never fails.
			return true;
		}
		
		//
		// <summary> Override: Onleave stuff for this Control. </summary>
		// 
		// <param> IWizardInteraction interactor: The Interactor. </param>
		// 
		public virtual void  hide(IWizardInteraction interactor)
		{
			// With a null interactor nothing is written back, and the controls are just hidden.
			if (interactor != null)
			{
				IForwardEngWizardInteraction theFEInteractor = (IForwardEngWizardInteraction) interactor;

				theFEInteractor.ScriptPath = m_filePathEdit.Text;
				// SaveScript is always set to true, because this page always produces a script
				// file.
				theFEInteractor.SaveScript = true;
				// The checkbox value is copied even when it is hidden for an unsupported target,
				// so a value from an earlier visit can carry over.
				theFEInteractor.GenerateForwardSlashSQLDelimiter = m_slashDelimiterCheckBox.Checked;
				
				if (m_executeCheckBox.Checked)
				{
					// The target is replaced with a new one built from the connection fields only
					// when executing; when not executing, the interactor keeps its existing
					// target.
					theFEInteractor.Execute = true;
					((IForwardEngWizardInteraction) interactor).setTarget(m_databaseConnectionInformation.save());
				}
				else
					theFEInteractor.Execute = false;
				
			}
			// All controls, including those show never revealed, are hidden here so the next
			// page's controls can use the same host area.
			m_filePathLabel.Visible = false;
			m_filePathEdit.Visible = false;
			m_versionLabel.Visible = false;
			m_version.Visible = false;
			m_browseButton.Visible = false;
			m_executeCheckBox.Visible = false;
			m_slashDelimiterCheckBox.Visible = false;
			m_groupBox.Visible = false;
			return ;
		}
		
		//
		// <summary> Override: Useful routine that allow the Interactor to know which features of a page are supported. </summary>
		// 
		// <returns> boolean: True if the Back Button is supported. </returns>
		// 
		public virtual bool querySupportsBackButton()
		{
			return true;
		}
		
		//
		// <summary> Override: Useful routine that allow the Interactor to know which features of a page are supported. </summary>
		// 
		// <returns> boolean: True if the Cancel Button is supported. </returns>
		// 
		public virtual bool querySupportsCancelButton()
		{
			return true;
		}
		
		//
		// <summary> Override: Useful routine that allow the Interactor to know which features of a page are supported. </summary>
		// 
		// <returns> boolean: False if the Dialog resizing is not supported. </returns>
		// 
		public virtual bool querySupportsResizing()
		{
			// Resizing is off because every control is placed at fixed pixel positions.
			return false;
		}
		
		//
		// <summary> Override: Validate GUI control inputs. Are they valid? </summary>
		// 
		// <param> IWizardInteraction interactor: The Interactor. </param>
		// 
		// <returns> bool: If validation is successful, true. </returns>
		// 
		public virtual bool validateData(IWizardInteraction interactor)
		{
			bool isvalid = true;
			bool DefaultExtension = false;
			string astrScriptPath = m_filePathEdit.Text;
			ResourceLoader theLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			// If extension was left off, append one before saving
			if (astrScriptPath.Equals("") || new FileInfo(astrScriptPath).Extension == "")
			{
				// With default extension E, the path "out\schema" becomes "out\schemaE", and an
				// empty box becomes just "E"; the box shows the new text so the user sees the path
				// that will be used.
				astrScriptPath += theLoader.queryString(LocalizedResourcesConsts_Fields.DEFAULT_FILE_EXTENSION);
				m_filePathEdit.Text = astrScriptPath;
				DefaultExtension = true;
			}
			((IForwardEngWizardInteraction) interactor).DatabaseVersion = (int) m_version.SelectedItem;
			
			// The version cast above runs outside this try, but the file check and connection test
			// inside it report any exception as an invalid path.
			try
			{
				// The name equals the bare extension only when the user gave no file name, for
				// example an empty box turned into "E". That is rejected unless executing;
				// otherwise File.Open with OpenOrCreate creates a missing file and opens an
				// existing one for writing without truncating it, then closes it at once.
				if (DefaultExtension && (new FileInfo(astrScriptPath).Name.ToLower().Equals(theLoader.queryString(LocalizedResourcesConsts_Fields.DEFAULT_FILE_EXTENSION).ToLower())) && !m_executeCheckBox.Checked)
				{
					astrScriptPath = "";
					m_filePathEdit.Text = astrScriptPath;
					isvalid = false;
					MessageBox.Show(m_filePathEdit.FindForm(), theLoader.queryString(LocalizedResourcesConsts_Fields.INVALID_NAME), theLoader.queryString(LocalizedResourcesConsts_Fields.FE_WIZARD_TITLEBAR_TEXT));
				}
				else
					File.Open(astrScriptPath, FileMode.OpenOrCreate, FileAccess.Write).Close();

				// The connection is tested only after the file check passes, because any exception
				// from File.Open jumps straight to the catch.
				if (m_executeCheckBox.Checked)
				{
					// The new target is stored on the interactor even if the test fails, so the
					// interactor keeps the last values typed.
					ITargetInteraction buf = m_databaseConnectionInformation.save();
					((IForwardEngWizardInteraction) interactor).setTarget(buf);
					// A successful test sets isvalid to true; this cannot hide an invalid-name
					// result, because that branch requires execute to be unchecked.
					if (buf.testConnection())
						isvalid = true;
					else
					{
						MessageBox.Show(m_filePathEdit.FindForm(), theLoader.queryString(LocalizedResourcesConsts_Fields.CONNECTION_FAILED), theLoader.queryString(LocalizedResourcesConsts_Fields.FE_WIZARD_TITLEBAR_TEXT));
						isvalid = false;
					}
				}
			}
			catch (System.Exception)
			{
				// Any exception from building the path, opening the file, saving the connection or
				// testing it ends up here with the same invalid-path message.
				isvalid = false;
				MessageBox.Show(m_filePathEdit.FindForm(), theLoader.queryString(LocalizedResourcesConsts_Fields.INVALID_PATH), theLoader.queryString(LocalizedResourcesConsts_Fields.FE_WIZARD_TITLEBAR_TEXT));
			}

			return isvalid;
		}
		
		//
		// <summary> onCheckedChangedSave - Enables the script path controls. </summary>
		//               
		// <param> System.Object source : Object where the event originated. </param>
		// <param> System.EventArgs e : Event Arguments sent with the event. </param>
		// 
		private void  onCheckedChangedSave(System.Object source, System.EventArgs event_Renamed)
		{
			// The path box and browse button follow the source checkbox's state; the version list
			// is refilled only when the interactor field is set and returns a non-null iterator.
			if (((CheckBox) source).Checked)
			{
				m_filePathEdit.Enabled = true;
				m_browseButton.Enabled = true;
			}
			else
			{
				m_filePathEdit.Enabled = false;
				m_browseButton.Enabled = false;
			}
			
			// While the field is null the version combo is left exactly as show filled it.
			if (theFEInteractor != null)
			{
				IDatabaseVersionIterator dbTargetIter = theFEInteractor.querySupportedDatabaseVersions();
				
				if (dbTargetIter != null)
				{
					m_version.Items.Clear();
					while (dbTargetIter.hasMore() == true)
						m_version.Items.Add((int) dbTargetIter.next());
					
					int storedVersion = theFEInteractor.getTarget().DatabaseVersion;
					// FindStringExact compares display text, so stored version 8 matches the item
					// showing "8"; if no item matches it returns -1 and the selection is cleared.
					m_version.SelectedIndex = m_version.FindStringExact(storedVersion.ToString());
					
					m_version.Enabled = true;
					m_versionLabel.Visible = true;
					m_version.Visible = true;
				}
			}
		}

		//
		// <summary> onCheckedChanged - For ExecuteCheckBox. </summary>
		//               
		// <param> System.Object source : Object where the event originated. </param>
		// <param> System.EventArgs e : Event Arguments sent with the event. </param>
		// 
		private void  onCheckedChangedExecute(System.Object source, System.EventArgs event_Renamed)
		{
			// The connection panel is enabled only while DDL execution is chosen, so its fields
			// can only be edited when they will be used.
			if (((CheckBox) source).Checked)
				m_databaseConnectionInformation.Enabled = true;
			else
				m_databaseConnectionInformation.Enabled = false;
		}

		
		//
		// <summary> onClickBrowse - For BrowseButton. </summary>
		//           Show a "standard" Save File Dialog.
		// 
		// <param> System.Object source : Object where the event originated. </param>
		// <param> System.EventArgs e : Event Arguments sent with the event. </param>
		// 
		private void  onClickBrowse(System.Object source, System.EventArgs event_Renamed)
		{
			// A new dialog is created on each click, so no filter or directory choice carries over
			// from an earlier browse.
			SaveFileDialog createDial = new SaveFileDialog();
			createDial.Filter =  GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FILE_FILTER);
			// FilterIndex is 1-based, so 1 selects the first filter in the resource string.
			createDial.FilterIndex = 1;
			// The current text, which may be a full file path rather than a folder, is passed as
			// the starting directory.
			createDial.InitialDirectory = m_filePathEdit.Text;
			
			DialogResult retVal = createDial.ShowDialog();
			// Only OK replaces the path; cancelling leaves the box unchanged.
			if (DialogResult.OK == retVal)
				m_filePathEdit.Text = createDial.FileName;
		}
	}
}
