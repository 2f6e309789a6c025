/*
 * Builds one reverse-engineering wizard page with four check boxes (indexes, triggers, stored
 * procedures, views) and two labels, all added hidden to a parent control supplied by the caller.
 * show casts the wizard interaction to IReverseEngWizardInteraction and makes every control
 * visible. It enables each box only when the target reports support for that kind of element, and
 * loads each box's checked state from the interaction. hide writes the four checked states back to
 * the interaction and hides the controls again, so the choices are kept when the user moves away
 * and returns. PreviousPage reads the interaction stored by the most recent show call.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	public class SelectOptions : IWizardPage
	{
		private Label m_instructions = new Label();
		private CheckBox m_indexes = new CheckBox();
		private CheckBox m_triggers = new CheckBox();
		private CheckBox m_storedProcedures = new CheckBox();
		private CheckBox m_views = new CheckBox();
		private Label m_bottomInstructions = new Label();
		/// <summary>
		/// Set only by show and read by PreviousPage; it stays null until the first show, and in
		/// that state PreviousPage returns its default of 2.
		/// </summary>
		private IReverseEngWizardInteraction m_interactor = null;

		/// <summary>
		/// Default pixel layout and tab order. The constructor passes most of these to queryInteger
		/// next to a per-control resource key, so localized resources can supply their own values
		/// for the same property.
		/// </summary>
		private struct ControlPropertyConsts
		{
			public static readonly int INSTRUCTIONS_SIZE_X = 409;
			public static readonly int INSTRUCTIONS_SIZE_Y = 13;
			public static readonly int INSTRUCTIONS_LOCATION_X = 0;
			public static readonly int INSTRUCTIONS_LOCATION_Y = 0;
			/// <summary>
			/// Tab indexes step by two from 2 to 12, giving the order instructions, indexes,
			/// triggers, stored procedures, views, bottom instructions.
			/// </summary>
			public static readonly int INSTRUCTIONS_TAB_INDEX = 2;

			public static readonly int INDEXES_SIZE_X = 4049; //OSF 1589-06-01; chjange value to somthing greate than TRIGGERS_SIZE_X 
			public static readonly int INDEXES_SIZE_Y = 13;
			public static readonly int INDEXES_LOCATION_X = 5;
			public static readonly int INDEXES_LOCATION_Y = 22;
			public static readonly int INDEXES_TAB_INDEX = 4;

			public static readonly int TRIGGERS_SIZE_X = 404;
			public static readonly int TRIGGERS_SIZE_Y = 13;
			public static readonly int TRIGGERS_LOCATION_X = 5;
			public static readonly int TRIGGERS_LOCATION_Y = 48;
			public static readonly int TRIGGERS_TAB_INDEX = 6;

			public static readonly int STORED_PROCEDURES_SIZE_X = 404;
			public static readonly int STORED_PROCEDURES_SIZE_Y = 13;
			public static readonly int STORED_PROCEDURES_LOCATION_X = 5;
			public static readonly int STORED_PROCEDURES_LOCATION_Y = 74;
			public static readonly int STORED_PROCEDURES_TAB_INDEX = 8;

			public static readonly int VIEWS_SIZE_X = 404;
			public static readonly int VIEWS_SIZE_Y = 13;
			public static readonly int VIEWS_LOCATION_X = 5;
			public static readonly int VIEWS_LOCATION_Y = 100;
			public static readonly int VIEWS_TAB_INDEX = 10;		
						
			public static readonly int BOTTOM_INSTRUCTIONS_SIZE_X = 409;
			public static readonly int BOTTOM_INSTRUCTIONS_SIZE_Y = 26;
			public static readonly int BOTTOM_INSTRUCTIONS_LOCATION_X = 0;		
			public static readonly int BOTTOM_INSTRUCTIONS_LOCATION_Y = 204;
			public static readonly int BOTTOM_INSTRUCTIONS_TAB_INDEX = 12;		
		}

		public virtual string HeaderTitle
		{
			get { return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_OPTIONS_PAGE_HEADER_TITLE); }
		}

		public virtual string HeaderSubtitle
		{
			get { return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_OPTIONS_PAGE_HEADER_SUBTITLE); }
		}

		public virtual int NextPage
		{
			get { return ReverseEngWizardConsts.SELECT_COLUMNS_PAGE; }
		}

		/// <summary>
		/// Worked cases: before any show, or when ReverseEngineerType is anything but 2, the result
		/// is 2. With type 2 the result is SELECT_SCHEMA_PAGE when the target supports per-schema
		/// operations, otherwise SELECT_COMPONENT_AND_DATABASE_PAGE.
		/// </summary>
		public virtual int PreviousPage
		{
			get
			{
				int previousPageId = 2;
				
				// The null test stops a call to getTarget when PreviousPage is read before show
				// has stored an interaction.
				if ((m_interactor != null) && (2 == m_interactor.ReverseEngineerType))
				{
					if (m_interactor.getTarget().querySupportsPerSchemaOps())
					{
						previousPageId = ReverseEngWizardConsts.SELECT_SCHEMA_PAGE;
					}
					else
					{
						previousPageId = ReverseEngWizardConsts.SELECT_COMPONENT_AND_DATABASE_PAGE;
					}
				}
				return previousPageId;
			}
		}

		public virtual bool AutoForward
		{
			get { return false; }
		}

		/// <summary>
		/// Each control is positioned and sized from resource integers keyed to that control, given
		/// its localized text, and left invisible until show. All six are then added to the
		/// Controls collection of the supplied control.
		/// </summary>
		public SelectOptions(System.Windows.Forms.Control control)
		{
			ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_instructions.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_INSTR_LOC_X, ControlPropertyConsts.INSTRUCTIONS_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_INSTR_LOC_Y, ControlPropertyConsts.INSTRUCTIONS_LOCATION_Y)); 
			m_instructions.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_INSTR_SIZE_X, ControlPropertyConsts.INSTRUCTIONS_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_INSTR_SIZE_Y, ControlPropertyConsts.INSTRUCTIONS_SIZE_Y)); 
			m_instructions.TabIndex = ControlPropertyConsts.INSTRUCTIONS_TAB_INDEX; 
			m_instructions.TabStop = false; 
			m_instructions.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ADDITIONAL_ELEMENTS_LABEL_TEXT); 
			m_instructions.Visible = false; 
			
			m_indexes.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_INDXS_LOC_X, ControlPropertyConsts.INDEXES_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_INDXS_LOC_Y, ControlPropertyConsts.INDEXES_LOCATION_Y)); 
			// The index box takes its size straight from the constants, so no resource key affects
			// its width or height, although its location can still come from resources.
			m_indexes.Size = new System.Drawing.Size(ControlPropertyConsts.INDEXES_SIZE_X, ControlPropertyConsts.INDEXES_SIZE_Y); 
			m_indexes.TabIndex = ControlPropertyConsts.INDEXES_TAB_INDEX; 
			m_indexes.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.INDEXES_CHECKBOX_TEXT); 
			m_indexes.Visible = false; 
			
			m_triggers.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_TRIGGRS_LOC_X, ControlPropertyConsts.TRIGGERS_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_TRIGGRS_LOC_Y, ControlPropertyConsts.TRIGGERS_LOCATION_Y)); 
			m_triggers.Size = new System.Drawing.Size (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_TRIGGRS_SIZE_X, ControlPropertyConsts.TRIGGERS_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_TRIGGRS_SIZE_Y, ControlPropertyConsts.TRIGGERS_SIZE_Y));  
			m_triggers.TabIndex = ControlPropertyConsts.TRIGGERS_TAB_INDEX; 
			m_triggers.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TRIGGERS_CHECKBOX_TEXT); 
			m_triggers.Visible = false; 
			
			m_storedProcedures.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_PROCS_LOC_X, ControlPropertyConsts.STORED_PROCEDURES_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_PROCS_LOC_Y, ControlPropertyConsts.STORED_PROCEDURES_LOCATION_Y)); 
			m_storedProcedures.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_PROCS_SIZE_X, ControlPropertyConsts.STORED_PROCEDURES_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_PROCS_SIZE_Y, ControlPropertyConsts.STORED_PROCEDURES_SIZE_Y)); 
			m_storedProcedures.TabIndex = ControlPropertyConsts.STORED_PROCEDURES_TAB_INDEX; 
			m_storedProcedures.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURES_CHECKBOX_TEXT); 
			m_storedProcedures.Visible = false; 

			m_views.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_VIEWS_LOC_X, ControlPropertyConsts.VIEWS_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_VIEWS_LOC_Y, ControlPropertyConsts.VIEWS_LOCATION_Y)); 
			m_views.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_VIEWS_SIZE_X, ControlPropertyConsts.VIEWS_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_VIEWS_SIZE_Y, ControlPropertyConsts.VIEWS_SIZE_Y)); 
			m_views.TabIndex = ControlPropertyConsts.VIEWS_TAB_INDEX; 
			m_views.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.VIEWS_CHECKBOX_TEXT); 
			m_views.Visible = false; 

			m_bottomInstructions.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_BOTM_LOC_X, ControlPropertyConsts.BOTTOM_INSTRUCTIONS_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_BOTM_LOC_Y, ControlPropertyConsts.BOTTOM_INSTRUCTIONS_LOCATION_Y)); 
			m_bottomInstructions.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_BOTM_SIZE_X, ControlPropertyConsts.BOTTOM_INSTRUCTIONS_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELOPTNS_BOTM_SIZE_Y, ControlPropertyConsts.BOTTOM_INSTRUCTIONS_SIZE_Y)); 
			m_bottomInstructions.TabIndex = ControlPropertyConsts.BOTTOM_INSTRUCTIONS_TAB_INDEX; 
			m_bottomInstructions.TabStop = false; 
			m_bottomInstructions.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_OPTIONS_PAGE_INSTRUCTIONS); 
			m_bottomInstructions.Visible = false; 

			// Add controls to this panel
			control.Controls.Add(m_instructions);
			// The order of these Add calls matches the tab order set above, from the top label
			// down to the bottom instructions.
			control.Controls.Add(m_indexes);
			control.Controls.Add(m_triggers);
			control.Controls.Add(m_storedProcedures);
			control.Controls.Add(m_views);
			control.Controls.Add(m_bottomInstructions);
		}

		/// <summary>
		/// The cast throws InvalidCastException if the interaction is not an
		/// IReverseEngWizardInteraction, and it happens before any control is touched. The method
		/// returns true in every case that gets past the cast.
		/// </summary>
		public virtual bool show(IWizardInteraction interactor)
		{
			m_interactor = (IReverseEngWizardInteraction) interactor;
				
			m_instructions.Visible = true;
			m_indexes.Visible = true;
			m_triggers.Visible = true;
			m_storedProcedures.Visible = true;
			m_views.Visible = true;
			m_bottomInstructions.Visible = true;
				
			// Re-enable only those check boxes that are relevant for the current target
			if (m_interactor.getTarget().querySupportsViews())
			{
				m_views.Enabled = true;
				m_views.FindForm().ActiveControl = m_views;
			}
			else
			{
				m_views.Enabled = false;
			}
			// The checked state is loaded from the interaction even when the box is disabled, so a
			// value kept from earlier is still shown, just greyed out.
			m_views.Checked = m_interactor.ReverseEngineerViews;

			if (m_interactor.getTarget().querySupportsStoredProcedures())
			{
				m_storedProcedures.Enabled = true;
				m_storedProcedures.FindForm().ActiveControl = m_storedProcedures;
			}
			else
			{
				m_storedProcedures.Enabled = false;
			}
			m_storedProcedures.Checked = m_interactor.ReverseEngineerStoredProcedures;

			if (m_interactor.getTarget().querySupportTriggers())
			{
				m_triggers.Enabled = true;
				m_triggers.FindForm().ActiveControl = m_triggers;
			}
			else
			{
				m_triggers.Enabled = false;
			}
			m_triggers.Checked = m_interactor.ReverseEngineerTriggers;

			if (m_interactor.getTarget().querySupportIndices())
			{
				m_indexes.Enabled = true;
				m_indexes.FindForm().ActiveControl = m_indexes;
			}
			else
			{
				m_indexes.Enabled = false;
			}
			m_indexes.Checked = m_interactor.ReverseEngineerIndices;

			return true;
		}

		/// <summary>
		/// A null interaction skips the write-back, but the controls are still hidden. Disabled
		/// boxes are written back too, so the interaction receives whatever state they display.
		/// </summary>
		public virtual void hide(IWizardInteraction interactor)
		{
			if (interactor != null)
			{
				((IReverseEngWizardInteraction) interactor).ReverseEngineerIndices = m_indexes.Checked;
				((IReverseEngWizardInteraction) interactor).ReverseEngineerTriggers = m_triggers.Checked;
				((IReverseEngWizardInteraction) interactor).ReverseEngineerStoredProcedures = m_storedProcedures.Checked;
				((IReverseEngWizardInteraction) interactor).ReverseEngineerViews = m_views.Checked;
			}

			m_instructions.Visible = false;
			m_indexes.Visible = false;	
			m_triggers.Visible = false;	
			m_storedProcedures.Visible = false;	
			m_views.Visible = false;	
			m_bottomInstructions.Visible = false;	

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

		/// <summary>
		/// Nothing is checked here: any combination of boxes, including none, lets the wizard move
		/// on.
		/// </summary>
		public virtual bool validateData(IWizardInteraction interactor)	
		{
			return true;
		}


		/// <summary>
		/// Drops the page's reference to the interaction that the last show stored.
		/// </summary>
		~SelectOptions()
		{
			m_interactor = null;
		}


	}
}
