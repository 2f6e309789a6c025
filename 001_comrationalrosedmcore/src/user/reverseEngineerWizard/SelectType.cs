/*
 * Lets the user choose, with two radio buttons, whether reverse engineering starts from a database
 * or from a DDL script. The constructor places a label and the two buttons, all hidden, on a
 * container the caller supplies. show copies the interactor's ReverseEngineerType into the radio
 * state and reveals the controls. hide writes the radio state back as 2 or 1 and hides them again.
 * Between those calls the radio buttons are the only record of the choice, and NextPage reads them
 * directly to pick page 3 or page 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	public class SelectType : com.rational.rose.dm.core.user.foundation.IWizardPage
	{
		/// <summary>
		/// HeaderTitle and HeaderSubtitle read localized text from the shared resource loader on
		/// every access; nothing is cached here.
		/// </summary>
		virtual public System.String HeaderTitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_TYPE_PAGE_HEADER_TITLE);
			}
			
		}
		virtual public System.String HeaderSubtitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_TYPE_PAGE_HEADER_SUBTITLE);
			}
			
		}
		/// <summary>
		/// The next page depends only on which button is checked when this is queried: database
		/// gives page 3, script gives page 2. The constructor checks the database button, so the
		/// answer is 3 until show or the user changes it.
		/// </summary>
		virtual public int NextPage
		{
			get
			{
				
				int returnPage = 0;
				
				if (m_databaseRadioButton.Checked == true)
				{
					returnPage = 3;
				}
				else
				{
					returnPage = 2;
				}
				return returnPage;
			}
			
		}
		/// <summary>
		/// -1 is WizardSheet.WELCOME_PAGE: Back from this page returns to the welcome page.
		/// </summary>
		virtual public int PreviousPage
		{
			get
			{
				return - 1;
			}
			
		}
		virtual public bool AutoForward
		{
			get
			{
				return false;
			}
			
		}
		
		/// <summary>
		/// The container passed to the constructor holds these controls; this page only toggles
		/// their visibility and reads the radio state.
		/// </summary>
		private System.Windows.Forms.Label m_label;
		private System.Windows.Forms.RadioButton m_databaseRadioButton;
		private System.Windows.Forms.RadioButton m_scriptRadioButton;
		
		/// <summary>
		/// Every location and size is looked up in the resource loader by key, with the matching
		/// ControlPropertyConsts_Fields constant passed as the second argument. The controls start
		/// hidden, so nothing appears until show runs.
		/// </summary>
		public SelectType(System.Windows.Forms.Control control)
		{
			m_label = new System.Windows.Forms.Label();
			m_databaseRadioButton = new System.Windows.Forms.RadioButton();
			m_scriptRadioButton = new System.Windows.Forms.RadioButton();
			
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_label.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_LABEL_LOC_X, ControlPropertyConsts_Fields.LABEL_LOCATION_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_LABEL_LOC_Y, ControlPropertyConsts_Fields.LABEL_LOCATION_Y));
			// Size(Point) takes the width from X and the height from Y; with the constants the
			// label is 409 by 13.
			m_label.Size = new System.Drawing.Size(new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_LABEL_SIZE_X, ControlPropertyConsts_Fields.LABEL_SIZE_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_LABEL_SIZE_Y, ControlPropertyConsts_Fields.LABEL_SIZE_Y)));
            
			m_label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
			m_label.TabStop = false;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.REVERSE_ENGINEER_FROM_LABEL_TEXT);
			m_label.Visible = false;
			
			m_databaseRadioButton.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_DBRADIO_LOC_X, ControlPropertyConsts_Fields.DATABASE_RADIO_BUTTON_LOCATION_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_DBRADIO_LOC_Y, ControlPropertyConsts_Fields.DATABASE_RADIO_BUTTON_LOCATION_Y));
			m_databaseRadioButton.Size = new System.Drawing.Size(new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_DBRADIO_SIZE_X, ControlPropertyConsts_Fields.DATABASE_RADIO_BUTTON_SIZE_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_DBRADIO_SIZE_Y, ControlPropertyConsts_Fields.DATABASE_RADIO_BUTTON_SIZE_Y)));
            
			m_databaseRadioButton.TabIndex = ControlPropertyConsts_Fields.DATABASE_RADIO_BUTTON_TAB_INDEX;
			m_databaseRadioButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.A_DATABASE_RADIOBUTTON_TEXT);
			// Database is the initial choice. Both buttons share one parent, so checking one
			// unchecks the other.
			m_databaseRadioButton.Checked = true;
			m_databaseRadioButton.Visible = false;
			
			m_scriptRadioButton.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_SCRADIO_LOC_X, ControlPropertyConsts_Fields.SCRIPT_RADIO_BUTTON_LOCATION_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_SCRADIO_LOC_Y, ControlPropertyConsts_Fields.SCRIPT_RADIO_BUTTON_LOCATION_Y));
			m_scriptRadioButton.Size = new System.Drawing.Size(new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_SCRADIO_SIZE_X, ControlPropertyConsts_Fields.SCRIPT_RADIO_BUTTON_SIZE_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELTYPE_SCRADIO_SIZE_Y, ControlPropertyConsts_Fields.SCRIPT_RADIO_BUTTON_SIZE_Y)));
            
			m_scriptRadioButton.TabIndex = ControlPropertyConsts_Fields.SCRIPT_RADIO_BUTTON_TAB_INDEX;
			m_scriptRadioButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.A_DDL_SCRIPT_RADIOBUTTON_TEXT);
			m_scriptRadioButton.Visible = false;
			
			control.Controls.Add(m_label);
			control.Controls.Add(m_scriptRadioButton);
			control.Controls.Add(m_databaseRadioButton);
		}
		
		/// <summary>
		/// Reads ReverseEngineerType: 2 checks the database button and any other value checks the
		/// script button. The interactor must be an IReverseEngWizardInteraction and, unlike in
		/// hide, is not tested for null. Always returns true.
		/// </summary>
		public virtual bool show(IWizardInteraction interactor)
		{
			// mark all visible   
			m_label.Visible = true;
			m_scriptRadioButton.Visible = true;
			m_databaseRadioButton.Visible = true;
			
			// if ReverseEngineer type is "database" then focus on database radio button   
			if (((IReverseEngWizardInteraction) interactor).ReverseEngineerType == 2)
			{
				// Whatever the user picked on an earlier visit is overwritten by the interactor's
				// value. Setting ActiveControl on the owning form moves keyboard focus to the
				// chosen button.
				m_databaseRadioButton.Checked = true;
				((Form) m_databaseRadioButton.FindForm()).ActiveControl = m_databaseRadioButton;
			}
			else // if ReverseEngineer type is "script" then focus on the script radio button   
			{
				m_scriptRadioButton.Checked = true;
				((Form) m_scriptRadioButton.FindForm()).ActiveControl = m_scriptRadioButton;
			}
			return true;
		}
		
		/// <summary>
		/// Writes the choice back with the coding show reads (2 database, 1 script), so a later
		/// show restores it. With a null interactor the choice is dropped, but the controls are
		/// still hidden.
		/// </summary>
		public virtual void  hide(IWizardInteraction interactor)
		{
			// check if interactor is null or not   
			if (interactor != null)
			{
				// if database radio buttons is checked then set reverseEngineerType to database   
				if (m_databaseRadioButton.Checked == true)
				{
					((IReverseEngWizardInteraction) interactor).ReverseEngineerType = 2;
				}
				else // set reverseEngineerType to script   
				{
					((IReverseEngWizardInteraction) interactor).ReverseEngineerType = 1;
				}
			}
			
			// mark all invisible   
			m_label.Visible = false;
			m_scriptRadioButton.Visible = false;
			m_databaseRadioButton.Visible = false;
		}
		
		/// <summary>
		/// Back and Cancel are offered; resizing is not.
		/// </summary>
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
		/// Accepts any radio state; nothing is checked before leaving the page.
		/// </summary>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
		static SelectType()
		{
		}
		/// <summary>
		/// Both buttons sit at x 5, with the script button 21 pixels below the database button (40
		/// - 19) and the label at the origin. Tab indexes 2, 4 and 6 give the order label,
		/// database, script.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int LABEL_SIZE_X = 409;
			public static readonly int LABEL_SIZE_Y = 13;
			public static readonly int LABEL_LOCATION_X = 0;
			public static readonly int LABEL_LOCATION_Y = 0;
			public static readonly int LABEL_TAB_INDEX = 2;
			public static readonly int DATABASE_RADIO_BUTTON_SIZE_X = 409;
			public static readonly int DATABASE_RADIO_BUTTON_SIZE_Y = 14;
			public static readonly int DATABASE_RADIO_BUTTON_LOCATION_X = 5;
			public static readonly int DATABASE_RADIO_BUTTON_LOCATION_Y = 19;
			public static readonly int DATABASE_RADIO_BUTTON_TAB_INDEX = 4;
			public static readonly int SCRIPT_RADIO_BUTTON_SIZE_X = 409;
			public static readonly int SCRIPT_RADIO_BUTTON_SIZE_Y = 14;
			public static readonly int SCRIPT_RADIO_BUTTON_LOCATION_X = 5;
			public static readonly int SCRIPT_RADIO_BUTTON_LOCATION_Y = 40;
			public static readonly int SCRIPT_RADIO_BUTTON_TAB_INDEX = 6;
		}
	}
}
