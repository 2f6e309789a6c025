/*
 * Builds a wizard page where the user chooses between comparing against a database or a script,
 * using one label and two radio buttons. The constructor creates the controls hidden and adds them
 * to the host control, placing each from resource integers paired with ControlPropertyConsts
 * values. Later, show makes the controls visible and focuses one of them according to the
 * interaction's ReverseEngineerType. hide writes the current choice back into that property as 2
 * or 1 and then hides the controls. NextPage reads the same radio state to pick the next wizard
 * page.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.dbCompareWizard;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
	public class SelectType: IWizardPage
	{
		private System.Windows.Forms.Label m_label;
		private System.Windows.Forms.RadioButton m_databaseRadioButton;
		private System.Windows.Forms.RadioButton m_scriptRadioButton;
		public virtual string HeaderTitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_TYPE_PAGE_HEADER_TITLE);
			}

		}
		public virtual string HeaderSubtitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_TYPE_PAGE_HEADER_SUBTITLE);
			}

		}
		/// <summary>
		/// Routes on the database radio button: checked gives page 3, unchecked gives page 2, so
		/// the initial 0 is always replaced.
		/// </summary>
		public virtual int NextPage
		{
			get
			{
				int nextPage = 0;
				if(m_databaseRadioButton.Checked)
					nextPage = 3;
				else
					nextPage = 2;
				return nextPage;
			}
 
		}
		public virtual int PreviousPage
		{
			get
			{
				return -1;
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
		/// The controls start hidden so they stay invisible until show runs; control must be
		/// non-null, as it receives all three controls.
		/// </summary>
		public SelectType(System.Windows.Forms.Control control)
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label = new Label();
			m_databaseRadioButton =  new RadioButton();
			m_scriptRadioButton = new RadioButton();

			// Each coordinate pairs a resource key with the matching ControlPropertyConsts value
			// as the second queryInteger argument.
			m_label.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_LABEL_LOCATION_X, 
					                                                        ControlPropertyConsts.LABEL_LOCATION_X),
				                                        loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_LABEL_LOCATION_Y, 
						                                                    ControlPropertyConsts.LABEL_LOCATION_Y));
			m_label.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_LABEL_SIZE_X, 
				                                                       ControlPropertyConsts.LABEL_SIZE_X),
				                                   loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_LABEL_SIZE_Y, 
				                                                       ControlPropertyConsts.LABEL_SIZE_Y));
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.TabStop = false;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.SYNCHRONIZE_WITH_LABEL_TEXT) ;
			m_label.Visible = false;

			m_databaseRadioButton.Location = new Point(
				loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_DB_RADIO_LOCATION_X, 
				                    ControlPropertyConsts.DATABASE_RADIO_BUTTON_LOCATION_X), 
				loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_DB_RADIO_LOCATION_Y, 
				                    ControlPropertyConsts.DATABASE_RADIO_BUTTON_LOCATION_Y));
			m_databaseRadioButton.Size = new System.Drawing.Size(
				loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_DB_RADIO_SIZE_X, ControlPropertyConsts.DATABASE_RADIO_BUTTON_SIZE_X),
				loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_DB_RADIO_SIZE_Y, ControlPropertyConsts.DATABASE_RADIO_BUTTON_SIZE_Y));
			m_databaseRadioButton.TabIndex = ControlPropertyConsts.DATABASE_RADIO_BUTTON_TAB_INDEX;
			m_databaseRadioButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.A_DATABASE_RADIOBUTTON_TEXT);
			// Starting checked means that, if the user never changes it, NextPage returns 3 and
			// hide stores ReverseEngineerType 2.
			m_databaseRadioButton.Checked = true;
			m_databaseRadioButton.Visible = false;

			m_scriptRadioButton.Location = new Point(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_SCR_RADIO_LOCATION_X, 
				                                                         ControlPropertyConsts.SCRIPT_RADIO_BUTTON_LOCATION_X), 
				loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_SCR_RADIO_LOCATION_Y, 
				                    ControlPropertyConsts.SCRIPT_RADIO_BUTTON_LOCATION_Y));
			m_scriptRadioButton.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_SCR_RADIO_SIZE_X, 
				                                                                   ControlPropertyConsts.SCRIPT_RADIO_BUTTON_SIZE_X), 
				loader.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_TYPE_SCR_RADIO_SIZE_Y, 
				                    ControlPropertyConsts.SCRIPT_RADIO_BUTTON_SIZE_Y));
			m_scriptRadioButton.TabIndex = ControlPropertyConsts.SCRIPT_RADIO_BUTTON_TAB_INDEX;
			m_scriptRadioButton.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.A_DDL_SCRIPT_RADIOBUTTON_TEXT);
			m_scriptRadioButton.Visible = false;

			// The controls must be added to a parent on a form before show runs, because show
			// calls FindForm on the database radio button.
			control.Controls.Add(m_label);
			control.Controls.Add(m_scriptRadioButton);
			control.Controls.Add(m_databaseRadioButton);
		}
		/// <summary>
		/// Assumes interactor is an ICompareAndSyncDMAndDatabaseWizardInteraction; any other type
		/// makes the cast throw, and null makes the property read throw.
		/// </summary>
		public virtual bool show(IWizardInteraction interactor)
		{
			m_label.Visible = true;
			m_scriptRadioButton.Visible = true;
			m_databaseRadioButton.Visible = true;
			// Value 2 is the value hide stores for the database choice, so returning to this page
			// focuses the option chosen last time. Any other value, including 1, focuses the
			// script button.
			if(2 == ((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).ReverseEngineerType)
				m_databaseRadioButton.FindForm().ActiveControl = m_databaseRadioButton;
			else
				m_databaseRadioButton.FindForm().ActiveControl = m_scriptRadioButton;

			return true;
		}
		/// <summary>
		/// With a null interactor the choice is not saved, but the controls are still hidden.
		/// </summary>
		public virtual void hide(IWizardInteraction interactor)
		{
			if(interactor != null)
				if(m_databaseRadioButton.Checked)
					((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).ReverseEngineerType = 2;
				else
					((ICompareAndSyncDMAndDatabaseWizardInteraction)interactor).ReverseEngineerType = 1;
			m_label.Visible = false;
			m_scriptRadioButton.Visible = false;
			m_databaseRadioButton.Visible = false;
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
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
		/// <summary>
		/// These are the layout values paired with each resource key. The radio buttons share X 5
		/// and width 409 and sit at Y 19 and 40, 21 pixels apart. Tab order runs label 2, database
		/// 4, script 6.
		/// </summary>
		private struct ControlPropertyConsts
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
