/*
 * Builds a block of labelled database connection inputs (user name, password, table creator,
 * service, server, database, data source) and a test button inside a GroupBox supplied by the
 * caller, and moves values between those inputs and an ITargetInteraction. The constructor places
 * every control using resource integers, each paired with the matching value in the nested
 * ControlPropertyConsts_Fields, adds them to the group box and leaves them hidden. load must come
 * first: it keeps the interactor and shows only the rows that interactor requires, filled with its
 * current values. save, the test button and the database and data source drop-downs all write the
 * edited text back into that same interactor. The handlers then ask it to test the connection or
 * to list names.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.foundation
{

	/// <summary>
	/// Summary description for DatabaseConnectionInformation
	/// </summary>
	public class DatabaseConnectionInformation
	{
		/// <summary>
		/// The enabled state of all the controls.
		/// </summary>
		public virtual bool Enabled
		{
			// Enabling or disabling the panel flips Enabled on every label, input and the test
			// button. The input fields also swap BackColor between SystemColors.Window and
			// SystemColors.Control, so a disabled box is painted in the grey control colour
			// instead of the white edit colour. Labels and the button keep their own colours.
			// Visible is not touched, so rows that load hid stay hidden whichever value is set.
			set
			{
				this.m_databaseComboBox.Enabled = value;
				this.m_databaseComboBox.BackColor = value ? SystemColors.Window : SystemColors.Control;
				this.m_databaseLabel.Enabled = value;
				this.m_datasourceComboBox.Enabled = value;
				this.m_datasourceComboBox.BackColor = value ? SystemColors.Window : SystemColors.Control;
				this.m_datasourceLabel.Enabled = value;
				this.m_passwordEdit.Enabled = value;
				this.m_passwordEdit.BackColor = value ? SystemColors.Window : SystemColors.Control;
				this.m_passwordLabel.Enabled = value;
				this.m_serverComboBox.Enabled = value;
				this.m_serverComboBox.BackColor = value ? SystemColors.Window : SystemColors.Control;
				this.m_serverLabel.Enabled = value;
				this.m_tableCreatorEdit.Enabled = value;
				this.m_tableCreatorEdit.BackColor = value ? SystemColors.Window : SystemColors.Control;
				this.m_tableCreatorLabel.Enabled = value;
				this.m_serviceEdit.Enabled = value;
				this.m_serviceEdit.BackColor = value ? SystemColors.Window : SystemColors.Control;
				this.m_serviceLabel.Enabled = value;
				this.m_testConnectionButton.Enabled = value;
				this.m_userNameEdit.Enabled = value;
				this.m_userNameEdit.BackColor = value ? SystemColors.Window : SystemColors.Control;
				this.m_userNameLabel.Enabled = value;
			}
		}
		/// <summary>
		/// Each control is created once here and reused for the life of the panel. The constructor
		/// only positions and captions them, and load and hideControls later switch their Visible
		/// flags rather than recreating them.
		/// </summary>
		private Label m_userNameLabel = new Label();
		private TextBox m_userNameEdit = new TextBox();
		private Label m_passwordLabel = new Label();
		private TextBox m_passwordEdit = new TextBox();
		private Label m_tableCreatorLabel = new Label();
		private TextBox m_tableCreatorEdit = new TextBox();
		private Label m_serviceLabel = new Label();
		private TextBox m_serviceEdit = new TextBox();
		private Label m_serverLabel = new Label();
		private ComboBox m_serverComboBox = new ComboBox();
		private Label m_databaseLabel = new Label();
		private ComboBox m_databaseComboBox = new ComboBox();
		private Label m_datasourceLabel = new Label();
		private ComboBox m_datasourceComboBox = new ComboBox();
		private Button m_testConnectionButton = new Button();
		
		/// <summary>
		/// The connection panel used to display information about the database connection.
		/// </summary>
		/// <param name="displayControl"></param>
		public DatabaseConnectionInformation(GroupBox displayControl)
		{
			// Define the controls.
			ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

			//	User Name controls
			m_userNameLabel.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_LABEL_LOC_X, ControlPropertyConsts_Fields.USER_NAME_LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_LABEL_LOC_Y, ControlPropertyConsts_Fields.USER_NAME_LABEL_LOCATION_Y));
			// Every position and size in the constructor follows one pattern: a localized integer
			// key is queried from the resource loader together with the matching value from
			// ControlPropertyConsts_Fields. With those values the user name label spans x 12 to 80
			// at y 18, 68 wide and 13 high.
			m_userNameLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_LABEL_SIZE_X, ControlPropertyConsts_Fields.USER_NAME_LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_LABEL_SIZE_Y, ControlPropertyConsts_Fields.USER_NAME_LABEL_SIZE_Y));
			m_userNameLabel.TabIndex = ControlPropertyConsts_Fields.USER_NAME_LABEL_TAB_INDEX;
			// Captions are localized strings looked up by key through the GUI resource loader, not
			// literal text.
			m_userNameLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.USER_NAME_LABEL_TEXT);
			// With the struct values the edit box starts at x 81, one pixel right of the label's
			// end (12 + 68 = 80), and at y 15, three pixels above the label, so the 20-high box
			// and the 13-high label share a row.
			m_userNameEdit.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_EDIT_LOC_X, ControlPropertyConsts_Fields.USER_NAME_EDIT_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_EDIT_LOC_Y, ControlPropertyConsts_Fields.USER_NAME_EDIT_LOCATION_Y));
			m_userNameEdit.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_EDIT_SIZE_X, ControlPropertyConsts_Fields.USER_NAME_EDIT_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_NAME_EDIT_SIZE_Y, ControlPropertyConsts_Fields.USER_NAME_EDIT_SIZE_Y));
			// Tab indexes step by two per control, label then field, from 10 here up to 38 for the
			// test button. This gives a tab order of user name, password, service, server, data
			// source, database, table creator and finally the button.
			m_userNameEdit.TabIndex = ControlPropertyConsts_Fields.USER_NAME_EDIT_TAB_INDEX;
			m_userNameEdit.Text = "";

			//	Password controls
			m_passwordLabel.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_LABEL_LOC_X, ControlPropertyConsts_Fields.PASSWORD_LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_LABEL_LOC_Y, ControlPropertyConsts_Fields.PASSWORD_LABEL_LOCATION_Y));
			m_passwordLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_LABEL_SIZE_X, ControlPropertyConsts_Fields.PASSWORD_LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_LABEL_SIZE_Y, ControlPropertyConsts_Fields.PASSWORD_LABEL_SIZE_Y));
			m_passwordLabel.TabIndex = ControlPropertyConsts_Fields.PASSWORD_LABEL_TAB_INDEX;
			m_passwordLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.PASSWORD_LABEL_TEXT);
			m_passwordEdit.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_EDIT_LOC_X, ControlPropertyConsts_Fields.PASSWORD_EDIT_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_EDIT_LOC_Y, ControlPropertyConsts_Fields.PASSWORD_EDIT_LOCATION_Y));
			m_passwordEdit.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_EDIT_SIZE_X, ControlPropertyConsts_Fields.PASSWORD_EDIT_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_PASSWD_EDIT_SIZE_Y, ControlPropertyConsts_Fields.PASSWORD_EDIT_SIZE_Y));
			m_passwordEdit.TabIndex = ControlPropertyConsts_Fields.PASSWORD_EDIT_TAB_INDEX;
			m_passwordEdit.Text = "";
			// Masks the typed password with asterisks on screen only. Text still holds the plain
			// characters, and that is what load fills in and save copies back.
			m_passwordEdit.PasswordChar = '*'; // 42;

			//	Table creator controls
			m_tableCreatorLabel.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_LABEL_LOC_X, ControlPropertyConsts_Fields.TABLECREATOR_LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_LABEL_LOC_Y, ControlPropertyConsts_Fields.TABLECREATOR_LABEL_LOCATION_Y));
			m_tableCreatorLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_LABEL_SIZE_X, ControlPropertyConsts_Fields.TABLECREATOR_LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_LABEL_SIZE_Y, ControlPropertyConsts_Fields.TABLECREATOR_LABEL_SIZE_Y));
			m_tableCreatorLabel.TabIndex = ControlPropertyConsts_Fields.TABLECREATOR_LABEL_TAB_INDEX;
			// Labels do not take focus on Tab; their tab indexes only keep the numbering in step
			// with the field each one precedes.
			m_tableCreatorLabel.TabStop = false;
			m_tableCreatorLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TABLECREATOR_LABEL_TEXT);
			m_tableCreatorEdit.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_EDIT_LOC_X, ControlPropertyConsts_Fields.TABLECREATOR_EDIT_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_EDIT_LOC_Y, ControlPropertyConsts_Fields.TABLECREATOR_EDIT_LOCATION_Y));
			m_tableCreatorEdit.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_EDIT_SIZE_X, ControlPropertyConsts_Fields.TABLECREATOR_EDIT_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TBLCRE_EDIT_SIZE_Y, ControlPropertyConsts_Fields.TABLECREATOR_EDIT_SIZE_Y));
			m_tableCreatorEdit.TabIndex = ControlPropertyConsts_Fields.TABLECREATOR_EDIT_TAB_INDEX;
			m_tableCreatorEdit.Text = "";

			//	Service controls
			m_serviceLabel.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_LABEL_LOC_X, ControlPropertyConsts_Fields.SERVICE_LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_LABEL_LOC_Y, ControlPropertyConsts_Fields.SERVICE_LABEL_LOCATION_Y));
			// The service row uses label y 70 and field y 67, the same slot as the server and data
			// source rows. These three therefore share one position on the panel, and which of
			// them appears depends on what load shows.
			m_serviceLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_LABEL_SIZE_X, ControlPropertyConsts_Fields.SERVICE_LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_LABEL_SIZE_Y, ControlPropertyConsts_Fields.SERVICE_LABEL_SIZE_Y));
			m_serviceLabel.TabIndex = ControlPropertyConsts_Fields.SERVICE_LABEL_TAB_INDEX;
			m_serviceLabel.TabStop = false;
			m_serviceLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.SERVICE_LABEL_TEXT);
			m_serviceEdit.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_EDIT_LOC_X, ControlPropertyConsts_Fields.SERVICE_EDIT_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_EDIT_LOC_Y, ControlPropertyConsts_Fields.SERVICE_EDIT_LOCATION_Y));
			m_serviceEdit.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_EDIT_SIZE_X, ControlPropertyConsts_Fields.SERVICE_EDIT_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SVC_EDIT_SIZE_Y, ControlPropertyConsts_Fields.SERVICE_EDIT_SIZE_Y));
			m_serviceEdit.TabIndex = ControlPropertyConsts_Fields.SERVICE_EDIT_TAB_INDEX;
			m_serviceEdit.Text = "";

			//	Server controls
			m_serverLabel.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_LABEL_LOC_X, ControlPropertyConsts_Fields.SERVER_LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_LABEL_LOC_Y, ControlPropertyConsts_Fields.SERVER_LABEL_LOCATION_Y));
			m_serverLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_LABEL_SIZE_X, ControlPropertyConsts_Fields.SERVER_LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_LABEL_SIZE_Y, ControlPropertyConsts_Fields.SERVER_LABEL_SIZE_Y));
			m_serverLabel.TabIndex = ControlPropertyConsts_Fields.SERVER_LABEL_TAB_INDEX;
			m_serverLabel.TabStop = false;
			m_serverLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.SERVER_LABEL_TEXT);
			m_serverComboBox.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_CBOX_LOC_X, ControlPropertyConsts_Fields.SERVER_COMBOBOX_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_CBOX_LOC_Y, ControlPropertyConsts_Fields.SERVER_COMBOBOX_LOCATION_Y));
			m_serverComboBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_CBOX_SIZE_X, ControlPropertyConsts_Fields.SERVER_COMBOBOX_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_SRVR_CBOX_SIZE_Y, ControlPropertyConsts_Fields.SERVER_COMBOBOX_SIZE_Y));
			m_serverComboBox.TabIndex = ControlPropertyConsts_Fields.SERVER_COMBOBOX_TAB_INDEX;
			m_serverComboBox.Text = "";
			// Sorted keeps the server entries in alphabetical order as items are added.
			m_serverComboBox.Sorted = true;

			//	Database controls
			m_databaseLabel.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_LABEL_LOC_X, ControlPropertyConsts_Fields.DATABASE_LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_LABEL_LOC_Y, ControlPropertyConsts_Fields.DATABASE_LABEL_LOCATION_Y));
			m_databaseLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_LABEL_SIZE_X, ControlPropertyConsts_Fields.DATABASE_LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_LABEL_SIZE_Y, ControlPropertyConsts_Fields.DATABASE_LABEL_SIZE_Y));
			m_databaseLabel.TabIndex = ControlPropertyConsts_Fields.DATABASE_LABEL_TAB_INDEX;
			m_databaseLabel.TabStop = false;
			m_databaseLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DATABASE_LABEL_TEXT);
			m_databaseComboBox.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_CBOX_LOC_X, ControlPropertyConsts_Fields.DATABASE_COMBOBOX_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_CBOX_LOC_Y, ControlPropertyConsts_Fields.DATABASE_COMBOBOX_LOCATION_Y));
			m_databaseComboBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_CBOX_SIZE_X, ControlPropertyConsts_Fields.DATABASE_COMBOBOX_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DB_CBOX_SIZE_Y, ControlPropertyConsts_Fields.DATABASE_COMBOBOX_SIZE_Y));
			m_databaseComboBox.TabIndex = ControlPropertyConsts_Fields.DATABASE_COMBOBOX_TAB_INDEX;
			m_databaseComboBox.Text = "";
			m_databaseComboBox.Sorted = true;
			// DropDown style lets the user type a database name that is not in the list. Because
			// save reads the combo's Text, a typed name is stored just as a picked one is.
			m_databaseComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			// Opening the database list runs onDropdownDatabase, which rebuilds the items from the
			// interactor each time the list drops down.
			m_databaseComboBox.DropDown +=new EventHandler(onDropdownDatabase);

			//	Datasource controls
			m_datasourceLabel.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_LABEL_LOC_X, ControlPropertyConsts_Fields.DATASOURCE_LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_LABEL_LOC_Y, ControlPropertyConsts_Fields.DATASOURCE_LABEL_LOCATION_Y));
			m_datasourceLabel.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_LABEL_SIZE_X, ControlPropertyConsts_Fields.DATASOURCE_LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_LABEL_SIZE_Y, ControlPropertyConsts_Fields.DATASOURCE_LABEL_SIZE_Y));
			m_datasourceLabel.TabIndex = ControlPropertyConsts_Fields.DATASOURCE_LABEL_TAB_INDEX;
			m_datasourceLabel.TabStop = false;
			m_datasourceLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DATASOURCE_LABEL_TEXT);
			m_datasourceComboBox.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_CBOX_LOC_X, ControlPropertyConsts_Fields.DATASOURCE_COMBOBOX_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_CBOX_LOC_Y, ControlPropertyConsts_Fields.DATASOURCE_COMBOBOX_LOCATION_Y));
			m_datasourceComboBox.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_CBOX_SIZE_X, ControlPropertyConsts_Fields.DATASOURCE_COMBOBOX_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_DATASRC_CBOX_SIZE_Y, ControlPropertyConsts_Fields.DATASOURCE_COMBOBOX_SIZE_Y));
			m_datasourceComboBox.TabIndex = ControlPropertyConsts_Fields.DATASOURCE_COMBOBOX_TAB_INDEX;
			m_datasourceComboBox.Text = "";
			m_datasourceComboBox.Sorted = true;
			// DropDownList allows only picking an entry, so the Text that save reads comes from
			// the selected list item rather than free typing.
			m_datasourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// Each drop-down of the data source list calls onDropdownDatasource to reload the
			// entries.
			m_datasourceComboBox.DropDown +=new EventHandler(onDropdownDatasource);

			//	Test Connection button
			m_testConnectionButton.Location = new System.Drawing.Point(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TESTCON_BTN_LOC_X, ControlPropertyConsts_Fields.TEST_CONNECTION_BUTTON_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TESTCON_BTN_LOC_Y, ControlPropertyConsts_Fields.TEST_CONNECTION_BUTTON_LOCATION_Y));
			// With the struct values the button sits at x 215, six pixels right of the input
			// column that ends at 81 + 128 = 209. It is level with the user name field at y 15.
			m_testConnectionButton.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TESTCON_BTN_SIZE_X, ControlPropertyConsts_Fields.TEST_CONNECTION_BUTTON_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.FOUND_DBINFO_TESTCON_BTN_SIZE_Y, ControlPropertyConsts_Fields.TEST_CONNECTION_BUTTON_SIZE_Y));
			m_testConnectionButton.TabIndex = ControlPropertyConsts_Fields.TEST_CONNECTION_BUTTON_TAB_INDEX;
			m_testConnectionButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TEST_CONNECTION_BUTTON_TEXT);
			// Clicking the button runs onClickTest, which saves the entered values and asks the
			// interactor to test the connection.
			m_testConnectionButton.Click += new EventHandler(onClickTest);

			// Add the controls to the panel
			displayControl.Controls.Add(m_userNameLabel);
			displayControl.Controls.Add(m_userNameEdit);
			displayControl.Controls.Add(m_passwordLabel);
			displayControl.Controls.Add(m_passwordEdit);
			displayControl.Controls.Add(m_tableCreatorLabel);
			displayControl.Controls.Add(m_tableCreatorEdit);
			displayControl.Controls.Add(m_serviceLabel);
			displayControl.Controls.Add(m_serviceEdit);
			displayControl.Controls.Add(m_serverLabel);
			displayControl.Controls.Add(m_serverComboBox);
			displayControl.Controls.Add(m_datasourceLabel);
			displayControl.Controls.Add(m_datasourceComboBox);
			displayControl.Controls.Add(m_databaseLabel);
			displayControl.Controls.Add(m_databaseComboBox);
			displayControl.Controls.Add(m_testConnectionButton);
			// Everything starts hidden, so nothing is shown until load decides which rows the
			// interactor needs.
			hideControls();
		}

		/// <summary>
		/// Holds the interactor most recently passed to load; it is null until then. While it is
		/// null, save returns null and the test button does nothing. The drop-down handlers use it
		/// without a check, but their combos only become visible, and so openable, after load has
		/// set it.
		/// </summary>
		private ITargetInteraction m_interactor = null;

		/// <summary>
		/// Load the dialog with the connection for the specified node.
		/// </summary>
		/// <param name="interactor"></param>
		public virtual void load(ITargetInteraction interactor)
		{
			// The interactor must not be null, since its query methods are called straight away
			// below.
			m_interactor = interactor;
			// Hiding first clears out rows shown for a previous interactor, so calling load again
			// for another node shows only what the new one requires.
			hideControls();
			//      show the controls that belong to the required data
			if (interactor.queryRequireUserID()) 
			{
				m_userNameLabel.Visible = true;
				m_userNameEdit.Visible = true;
				// Fields are filled from the interactor's current values only for required rows;
				// hidden rows keep whatever text they had before.
				m_userNameEdit.Text = m_interactor.UserName;
			}
			if (interactor.queryRequirePassword()) 
			{
				m_passwordLabel.Visible = true;
				m_passwordEdit.Visible = true;
				m_passwordEdit.Text = m_interactor.Password;
			}
			if (interactor.queryRequireDatabase()) 
			{
				m_databaseLabel.Visible= true;
				m_databaseComboBox.Visible= true;
				// The list is reset to a single entry, the stored database name, and that entry is
				// selected so the combo's Text shows it. The full list is only fetched when the
				// user opens the drop-down. The stored name must not be null, because
				// ComboBox.Items.Add rejects null.
				m_databaseComboBox.Items.Clear();
				m_databaseComboBox.Items.Add(m_interactor.Database);
				m_databaseComboBox.SelectedIndex = 0;
			}
			if (interactor.queryRequireDataSource()) 
			{
				m_datasourceLabel.Visible = true;
				m_datasourceComboBox.Visible = true;
				m_datasourceComboBox.Items.Clear();
				// Same single-entry reset as the database list. With DropDownList style, selecting
				// index 0 is what makes the stored data source appear in the box at all.
				m_datasourceComboBox.Items.Add(m_interactor.DataSource);
				m_datasourceComboBox.SelectedIndex = 0;
			}
			if (interactor.queryRequireServer()) 
			{
				m_serverLabel.Visible= true;
				m_serverComboBox.Visible = true;
				m_serverComboBox.Items.Clear();
				// The server list is likewise reset to the stored server name, and that entry is
				// selected so the combo's Text shows it.
				m_serverComboBox.Items.Add(m_interactor.Server);
				m_serverComboBox.SelectedIndex = 0;
			}
			if (interactor.queryRequireTableCreator())
			{
				m_tableCreatorLabel.Visible = true;
				m_tableCreatorEdit.Visible = true;
				// Table creator and service are plain text boxes, so they receive the stored value
				// directly with no list behind them.
				m_tableCreatorEdit.Text = m_interactor.TableCreator;
			}
			if (interactor.queryRequireService())
			{
				m_serviceLabel.Visible = true;
				m_serviceEdit.Visible = true;
				m_serviceEdit.Text = m_interactor.Service;
			}
			// The test button is shown for every interactor, whatever rows it requires.
			m_testConnectionButton.Visible = true;
			// Focus goes to the user name box through the owning form. The group box must
			// therefore already sit on a form when load runs, because FindForm returns null
			// otherwise.
			m_userNameEdit.FindForm().ActiveControl = m_userNameEdit;

			return;
		}

		/// <summary>
		/// Copies the entered connection values to the interactor and returns it.
		/// </summary>
		/// <returns></returns>
		public virtual ITargetInteraction save()
		{
			// With no interactor loaded, nothing is copied and null is returned.
			if (m_interactor != null) 
			{
				// Only rows the interactor requires are written back, mirroring the checks in
				// load, so the contents of hidden fields never overwrite the interactor's
				// properties.
				if (m_interactor.queryRequireUserID()) 
				{
					m_interactor.UserName = m_userNameEdit.Text;
				}
				if (m_interactor.queryRequirePassword()) 
				{
					m_interactor.Password = m_passwordEdit.Text;
				}
				if (m_interactor.queryRequireDatabase()) 
				{
					// Combo values are read from Text, which holds the selected entry or, for the
					// editable database box, whatever was typed.
					m_interactor.Database = m_databaseComboBox.Text;
				}
				if (m_interactor.queryRequireDataSource()) 
				{
					m_interactor.DataSource = m_datasourceComboBox.Text;
				}
				if (m_interactor.queryRequireServer()) 
				{
					m_interactor.Server = m_serverComboBox.Text;
				}
				if (m_interactor.queryRequireTableCreator()) 
				{
					m_interactor.TableCreator = m_tableCreatorEdit.Text;
				}
				if (m_interactor.queryRequireService()) 
				{
					m_interactor.Service = m_serviceEdit.Text;
				}
			}

			// The same instance given to load is returned, now updated, so the caller and the
			// panel share one object.
			return m_interactor;
		}

		/// <summary>
		/// Hides all the database connection controls.
		/// </summary>
		public virtual void hideControls()
		{
			// Every label, input and the button is hidden; Enabled and the field contents are left
			// as they are.
			m_databaseComboBox.Visible = false;
			m_databaseLabel.Visible = false;
			m_datasourceComboBox.Visible = false;
			m_datasourceLabel.Visible = false;
			m_passwordEdit.Visible = false;
			m_passwordLabel.Visible = false;
			m_serverComboBox.Visible = false;
			m_serverLabel.Visible = false;
			m_tableCreatorEdit.Visible = false;
			m_tableCreatorLabel.Visible = false;
			m_serviceEdit.Visible = false;
			m_serviceLabel.Visible = false;
			m_testConnectionButton.Visible = false;
			m_userNameEdit.Visible = false;
			m_userNameLabel.Visible = false;
		}

		private void onClickTest(object source, EventArgs eventArgs)
		{
			// Before load there is nothing to test, so the click is ignored.
			if (m_interactor != null) 
			{
				(m_serverComboBox.FindForm()).Cursor = Cursors.WaitCursor;
				// Saving first pushes what is on screen into the interactor, so testConnection
				// uses the values just typed rather than those from load.
				save();
				ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
				// The outcome is reported in a message box owned by the panel's form, with either
				// the succeeded or the failed text under a shared title. The cursor is then put
				// back to the default.
				if (m_interactor.testConnection())
					System.Windows.Forms.MessageBox.Show(m_serverComboBox.FindForm(), resources.queryString(LocalizedResourcesConsts_Fields.CONNECTION_SUCCEEDED), resources.queryString(LocalizedResourcesConsts_Fields.TEST_CONNECTION));
				else
					System.Windows.Forms.MessageBox.Show(m_serverComboBox.FindForm(), resources.queryString(LocalizedResourcesConsts_Fields.CONNECTION_FAILED), resources.queryString(LocalizedResourcesConsts_Fields.TEST_CONNECTION));
				(m_serverComboBox.FindForm()).Cursor = Cursors.Default;
			}
		}
		private void onDropdownServer(object source, EventArgs eventArgs)
		{
			(m_serverComboBox.FindForm()).Cursor = Cursors.WaitCursor;
			save();
			m_serverComboBox.Controls.Clear();
			IServerNameIterator names = m_interactor.Servers;
			while (names.hasMore())
				m_serverComboBox.Items.Add(names.next());
			(m_serverComboBox.FindForm()).Cursor = Cursors.Default;
		}
		private void onDropdownDatabase(object source, EventArgs eventArgs)
		{
			(m_databaseComboBox.FindForm()).Cursor = Cursors.WaitCursor;
			// The current entries are saved before listing, so the interactor can enumerate
			// databases with the user name, password, server and other values now on screen.
			save();
			// Items are replaced, not merged: the list is cleared and refilled from the iterator
			// until hasMore returns false, and an empty iterator leaves the list empty.
			m_databaseComboBox.Items.Clear();
			IDatabaseNameIterator names = m_interactor.DatabaseNames;
			while (names.hasMore())
				m_databaseComboBox.Items.Add(names.next());
			(m_databaseComboBox.FindForm()).Cursor = Cursors.Default;
		}
		private void onDropdownDatasource(object source, EventArgs eventArgs)
		{
			(m_datasourceComboBox.FindForm()).Cursor = Cursors.WaitCursor;
			// Same save-then-reload sequence as the database list, here filling data source names
			// from the interactor's DataSources iterator.
			save();
			m_datasourceComboBox.Items.Clear();
			IDataSourceIterator names = m_interactor.DataSources;
			while (names.hasMore())
				m_datasourceComboBox.Items.Add(names.next());
			(m_datasourceComboBox.FindForm()).Cursor = Cursors.Default;
		}

		/// <summary>
		/// Layout and tab values for every control, passed to the resource queries in the
		/// constructor alongside each localized key. Coordinates are pixels inside the group box:
		/// labels start at x 12 and fields at x 81, and label rows fall at y 18, 44, 70, 97 and
		/// 124.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int USER_NAME_LABEL_SIZE_X = 68;
			public static readonly int USER_NAME_LABEL_SIZE_Y = 13;
			public static readonly int USER_NAME_LABEL_LOCATION_X = 12;
			public static readonly int USER_NAME_LABEL_LOCATION_Y = 18;
			public static readonly int USER_NAME_LABEL_TAB_INDEX = 10;
			public static readonly int USER_NAME_EDIT_SIZE_X = 128;
			public static readonly int USER_NAME_EDIT_SIZE_Y = 20;
			public static readonly int USER_NAME_EDIT_LOCATION_X = 81;
			public static readonly int USER_NAME_EDIT_LOCATION_Y = 15;
			public static readonly int USER_NAME_EDIT_TAB_INDEX = 12;
			public static readonly int PASSWORD_LABEL_SIZE_X = 68;
			public static readonly int PASSWORD_LABEL_SIZE_Y = 13;
			public static readonly int PASSWORD_LABEL_LOCATION_X = 12;
			public static readonly int PASSWORD_LABEL_LOCATION_Y = 44;
			public static readonly int PASSWORD_LABEL_TAB_INDEX = 14;
			public static readonly int PASSWORD_EDIT_SIZE_X = 128;
			public static readonly int PASSWORD_EDIT_SIZE_Y = 20;
			public static readonly int PASSWORD_EDIT_LOCATION_X = 81;
			public static readonly int PASSWORD_EDIT_LOCATION_Y = 41;
			public static readonly int PASSWORD_EDIT_TAB_INDEX = 16;
			public static readonly int SERVICE_LABEL_SIZE_X = 68;
			public static readonly int SERVICE_LABEL_SIZE_Y = 13;
			public static readonly int SERVICE_LABEL_LOCATION_X = 12;
			public static readonly int SERVICE_LABEL_LOCATION_Y = 70;
			public static readonly int SERVICE_LABEL_TAB_INDEX = 18;
			public static readonly int SERVICE_EDIT_SIZE_X = 128;
			public static readonly int SERVICE_EDIT_SIZE_Y = 20;
			public static readonly int SERVICE_EDIT_LOCATION_X = 81;
			public static readonly int SERVICE_EDIT_LOCATION_Y = 67;
			public static readonly int SERVICE_EDIT_TAB_INDEX = 20;
			public static readonly int SERVER_LABEL_SIZE_X = 68;
			public static readonly int SERVER_LABEL_SIZE_Y = 13;
			public static readonly int SERVER_LABEL_LOCATION_X = 12;
			public static readonly int SERVER_LABEL_LOCATION_Y = 70;
			public static readonly int SERVER_LABEL_TAB_INDEX = 22;
			public static readonly int SERVER_COMBOBOX_SIZE_X = 128;
			/// <summary>
			/// Combo boxes are given height 21 against 20 for the text boxes, with the same
			/// 128-pixel width, so all fields line up in one column.
			/// </summary>
			public static readonly int SERVER_COMBOBOX_SIZE_Y = 21;
			public static readonly int SERVER_COMBOBOX_LOCATION_X = 81;
			public static readonly int SERVER_COMBOBOX_LOCATION_Y = 67;
			public static readonly int SERVER_COMBOBOX_TAB_INDEX = 24;
			public static readonly int DATABASE_LABEL_SIZE_X = 68;
			public static readonly int DATABASE_LABEL_SIZE_Y = 13;
			public static readonly int DATABASE_LABEL_LOCATION_X = 12;
			/// <summary>
			/// The database row sits at label y 97 and field y 94, one pixel beyond the 26-pixel
			/// step from the shared row at 70. The table creator row follows at 124 and 121.
			/// </summary>
			public static readonly int DATABASE_LABEL_LOCATION_Y = 97;
			public static readonly int DATABASE_LABEL_TAB_INDEX = 30;
			public static readonly int DATABASE_COMBOBOX_SIZE_X = 128;
			public static readonly int DATABASE_COMBOBOX_SIZE_Y = 21;
			public static readonly int DATABASE_COMBOBOX_LOCATION_X = 81;
			public static readonly int DATABASE_COMBOBOX_LOCATION_Y = 94;
			public static readonly int DATABASE_COMBOBOX_TAB_INDEX = 32;
			public static readonly int TABLECREATOR_LABEL_SIZE_X = 68;
			public static readonly int TABLECREATOR_LABEL_SIZE_Y = 13;
			public static readonly int TABLECREATOR_LABEL_LOCATION_X = 12;
			public static readonly int TABLECREATOR_LABEL_LOCATION_Y = 124;
			public static readonly int TABLECREATOR_LABEL_TAB_INDEX = 34;
			public static readonly int TABLECREATOR_EDIT_SIZE_X = 128;
			public static readonly int TABLECREATOR_EDIT_SIZE_Y = 20;
			public static readonly int TABLECREATOR_EDIT_LOCATION_X = 81;
			public static readonly int TABLECREATOR_EDIT_LOCATION_Y = 121;
			public static readonly int TABLECREATOR_EDIT_TAB_INDEX = 36;
			public static readonly int DATASOURCE_LABEL_SIZE_X = 68;
			public static readonly int DATASOURCE_LABEL_SIZE_Y = 13;
			public static readonly int DATASOURCE_LABEL_LOCATION_X = 12;
			public static readonly int DATASOURCE_LABEL_LOCATION_Y = 70;
			public static readonly int DATASOURCE_LABEL_TAB_INDEX = 26;
			public static readonly int DATASOURCE_COMBOBOX_SIZE_X = 128;
			public static readonly int DATASOURCE_COMBOBOX_SIZE_Y = 21;
			public static readonly int DATASOURCE_COMBOBOX_LOCATION_X = 81;
			public static readonly int DATASOURCE_COMBOBOX_LOCATION_Y = 67;
			public static readonly int DATASOURCE_COMBOBOX_TAB_INDEX = 28;
			/// <summary>
			/// The button is 110 by 23, larger than the fields, and stands beside the input column
			/// at the top rather than taking a row of its own.
			/// </summary>
			public static readonly int TEST_CONNECTION_BUTTON_SIZE_X = 110;
			public static readonly int TEST_CONNECTION_BUTTON_SIZE_Y = 23;
			public static readonly int TEST_CONNECTION_BUTTON_LOCATION_X = 215;
			public static readonly int TEST_CONNECTION_BUTTON_LOCATION_Y = 15;
			public static readonly int TEST_CONNECTION_BUTTON_TAB_INDEX = 38;

		}
	}
}
