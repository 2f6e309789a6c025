/*
 * Builds the General tab of a stored procedure property sheet. The constructor stacks labelled
 * controls down the page by moving one shared Point, taking sizes from the resource loader with
 * GuiConstants_Fields values as fallbacks. The return type group box, null input action, parameter
 * style and not-deterministic controls are added only when the interactor reports support for
 * them. The page keeps references to the external name box, return type group box and parameter
 * style box so the language and procedure type handlers can reload them from the interactor
 * carried by the change event. The page adds itself to the given control only after every element
 * is added.
 */
namespace com.rational.rose.dm.core.user.storedProcedure
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using com.rational.rose;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util.resources;
	using com.rational.rose.dm.core.user.shared.elementAttributes;
	using com.rational.rose.dm.util;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

	public class GeneralPage:PropertyPage, LocalizedResourcesConsts
	{
		/// <summary>
		/// Always created in the constructor, so onLanguageChanged reloads it without a null check.
		/// </summary>
		private ExternalNameEditBox							m_externalName;
		private IStoredProcedureInteraction m_interactor;
		/// <summary>
		/// Stays null when the interactor did not support return types at construction; both change
		/// handlers check for null before using it.
		/// </summary>
		private ReturnTypeGroupBox				   			m_returnTypeGroupBox;
		/// <summary>
		/// Stays null when the interactor did not support parameter style at construction; both
		/// change handlers check for null first.
		/// </summary>
		private ParameterStyleComboBox						m_parameterStyleComboBox;

		/// <summary>
		/// Returned by queryHelpTopicID.
		/// </summary>
		private static int									HELP_TOPIC_ID=309;  
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureInteraction 
			StoredProcedureInteraction
		{
			
			get
			{
				return m_interactor;
			}	
			
		}

		/// <summary>
		/// Both arguments are dereferenced here (theControl.Height and the interactor's
		/// querySupports calls), so neither may be null.
		/// </summary>
		public GeneralPage(Control theControl, IStoredProcedureInteraction interactor)
		{

			m_interactor				 = interactor;

			ResourceLoader	rLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// With the default delta of 24, a control 400 high gives a page 376 high.
			this.Height	 = theControl.Height - rLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);    			

			// With no resource override this starts at (LEFT_PAGE_MARGIN, TOP_PAGE_MARGIN), that
			// is (5, 7).
			Point	pos		= new Point(rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GENPAGE_POS_LOC_X, GuiConstants_Fields.LEFT_PAGE_MARGIN),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GENPAGE_POS_LOC_Y, GuiConstants_Fields.TOP_PAGE_MARGIN));


			addGUIElement(new NameEditBox(this, pos, 
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT), 
				TabControlValues_Fields.GENERAL_NAME_LABEL_TAB_CONTROL,
				rLoader.queryString(LocalizedResourcesConsts_Fields.NAME_LABEL_TEXT), false,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_EDIT_WIDTH, GuiConstants_Fields.PAGE_EDIT_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_EDIT_HEIGHT, GuiConstants_Fields.EDIT_HEIGHT),   
				TabControlValues_Fields.GENERAL_NAME_EDIT_TAB_CONTROL,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
				true));           

			
			
			// Steps by the constant EDIT_HEIGHT (20), not by the resource-loaded edit height. From
			// the default start, Y goes from 7 to 27.
			pos.Y = pos.Y + GuiConstants_Fields.EDIT_HEIGHT;

			// Placed one edit height below the name row, with left offset 82 and width 195 unless
			// the resources override them.
			ShortenName sqlNameOTF = new ShortenName(this, pos, rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GENPAGE_SQLNAME_LEFT, 82),rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GENPAGE_SQLNAME_WIDTH, 195));
			addGUIElement(sqlNameOTF);
      

			
			// Get ready to add next guielement.  
			//
			pos.Y = ElementPositions_Fields.GENERAL_LANGUAGE_POSITION.Y;
			
			// Selection changes in this box reach onLanguageChanged through the handler passed
			// here.
			addGUIElement(new LanguageComboBox(this, pos,
				new EventHandler(onLanguageChanged),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT), 
				TabControlValues_Fields.GENERAL_LANGUAGE_LABEL_TAB_CONTROL,
				rLoader.queryString(LocalizedResourcesConsts_Fields.LANGUAGE_LABEL_TEXT), true,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LANG_CBOX_WIDTH, GuiConstants_Fields.LANGUAGE_COMBOBOX_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_CBOX_HEIGHT, GuiConstants_Fields.COMBOBOX_HEIGHT),
				TabControlValues_Fields.GENERAL_LANGUAGE_COMBOBOX_TAB_CONTROL,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
        true));          
			
			// Get ready to add next guielement.  
			//
			pos.Y = ElementPositions_Fields.GENERAL_EXTERNAL_NAME_POSITION.Y;
			
			// Kept in a field as well as added, so a language change can reload the external name.
			m_externalName = new ExternalNameEditBox(this, pos, 
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT), 
				TabControlValues_Fields.GENERAL_EXTERNAL_NAME_LABEL_TAB_CONTROL,
				rLoader.queryString(LocalizedResourcesConsts_Fields.EXTERNAL_NAME_LABEL_TEXT), true,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_EDIT_WIDTH, GuiConstants_Fields.PAGE_EDIT_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_EDIT_HEIGHT, GuiConstants_Fields.EDIT_HEIGHT),   
				TabControlValues_Fields.GENERAL_EXTERNAL_NAME_EDIT_TAB_CONTROL,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
        true);      
			addGUIElement (m_externalName);         
			
			// Get ready to add next guielement.  
			//
			pos.Y = ElementPositions_Fields.GENERAL_TYPE_POSITION.Y;
						
			// Wired to onProcedureTypeChanged, which reloads the return type and parameter style
			// controls for the new type.
			addGUIElement(new ProcedureTypeComboBox(this, pos,
				new EventHandler(onProcedureTypeChanged),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT), 
				TabControlValues_Fields.GENERAL_TYPE_LABEL_TAB_CONTROL,
				rLoader.queryString(LocalizedResourcesConsts_Fields.PROCEDURE_TYPE_LABEL_TEXT), true,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_TYPE_CBOX_WIDTH, GuiConstants_Fields.TYPE_COMBOBOX_WIDTH),
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_CBOX_HEIGHT, GuiConstants_Fields.COMBOBOX_HEIGHT),
				TabControlValues_Fields.GENERAL_TYPE_COMBOBOX_TAB_CONTROL,
				rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
				true));          

			
			// The group box is placed at its own fixed position rather than at pos. The following
			// rows then start 81 below that position, or 26 below the type row when return types
			// are unsupported.
			if ((interactor.querySupportsStoredProcedureReturnType())) 
			{
				pos.Y = ElementPositions_Fields.GENERAL_RETURN_TYPE_POSITION.Y;				
				m_returnTypeGroupBox = new ReturnTypeGroupBox(this, ElementPositions_Fields.GENERAL_RETURN_TYPE_POSITION);
				addGUIElement(m_returnTypeGroupBox);
				pos.Y = pos.Y + 81;						
			}
			else
			{				
				pos.Y += 26;
			}
			
			// The label width here is the normal page label width plus an offset. With the
			// defaults that is 75 + 10 = 85.
			if ((interactor.querySupportsStoredProcedureNullInputAction()))
			{
				addGUIElement(new NullInputActionComboBox(this, pos,
					new EventHandler(onNullInputActionTypeChanged),
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH) + rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GENPAGE_PAGE_LABEL_WIDTH_OFFSET, 10),
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT), 
					TabControlValues_Fields.GENERAL_NULL_INPUT_ACTION_LABEL_TAB_CONTROL,
					rLoader.queryString(LocalizedResourcesConsts_Fields.NULL_INPUT_ACTION_LABEL_TEXT), true,
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_NULL_INPUT_ACTION_CBOX_WIDTH, GuiConstants_Fields.NULL_INPUT_ACTION_COMBOBOX_WIDTH),
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_CBOX_HEIGHT, GuiConstants_Fields.COMBOBOX_HEIGHT),
					TabControlValues_Fields.GENERAL_NULL_INPUT_ACTION_COMBOBOX_TAB_CONTROL,
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
					true));          
				
				pos.Y += 25;
			}

			
			// When every optional row is present, the comment box ends up 81 + 25 + 25 + 18 = 149
			// below the return type position.
			if ((interactor.querysupportsStoredProcedureParameterStyle()))
			{	
				m_parameterStyleComboBox = new ParameterStyleComboBox(this, pos,
					new EventHandler(onParameterStyleChanged),
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PAGE_LABEL_WIDTH, GuiConstants_Fields.PAGE_LABEL_WIDTH) + rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GENPAGE_PAGE_LABEL_WIDTH_OFFSET, 10),
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT), 
					TabControlValues_Fields.GENERAL_PARAMETER_STYLE_LABEL_TAB_CONTROL,
					rLoader.queryString(LocalizedResourcesConsts_Fields.PARAMETER_STYLE_LABEL_TEXT), true,
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_PARAM_STYLE_CBOX_WIDTH, GuiConstants_Fields.PARAMETER_STYLE_COMBOBOX_WIDTH),
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_CBOX_HEIGHT, GuiConstants_Fields.COMBOBOX_HEIGHT),
					TabControlValues_Fields.GENERAL_PARAMETER_STYLE_COMBOBOX_TAB_CONTROL,
					rLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_HORIZ_SPACE, GuiConstants_Fields.HORIZONTAL_SPACE),
					true);          
				addGUIElement(m_parameterStyleComboBox);
				pos.Y += 25;			
			}

			
			if ((interactor.querySupportsStoredProcedureDetermininstic()))
			{
				addGUIElement(new NotDeterministicCheckBox(this, pos));
				pos.Y += 18;						
			}
			
			// Added last, at whatever Y the optional rows left in pos.
			addGUIElement(new GeneralComment(this, pos));
			
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			// Done after all elements are added, so the page joins the control fully built.
			theControl.Controls.Add(this);
		}

		protected internal override int queryHelpTopicID() 
		{
			return HELP_TOPIC_ID;
		}

		/// <summary>
		/// Ignores events of any other type. It uses the interactor from the event rather than
		/// m_interactor.
		/// </summary>
		private void onProcedureTypeChanged(object source, EventArgs event_Renamed)
		{
			if(event_Renamed is StoredProcedureTypeChangeEvent)
			{
				IStoredProcedureInteraction	interactor = ((StoredProcedureTypeChangeEvent)(event_Renamed)).StoredProcedureInteraction;

				// Both the support flag for the current type and the presence of the control are
				// required. A control not created at construction cannot appear later.
				if (interactor.querySupportsStoredProcedureReturnType() && m_returnTypeGroupBox != null)
				{
					m_returnTypeGroupBox.load(interactor);
				}
				if (interactor.querysupportsStoredProcedureParameterStyle() && m_parameterStyleComboBox != null)
				{
					m_parameterStyleComboBox.load(interactor);
        }

			}
		}
		
		private void onNotDeterministicChanged(object source, EventArgs event_Renamed)
		{
		}
		
		private void onNullInputActionTypeChanged(object source, EventArgs event_Renamed)
		{
		}
		
		private void onParameterStyleChanged(object source, EventArgs event_Renamed)
		{
		}
		
		/// <summary>
		/// Ignores events that are not StoredProcedureLanguageChangeEvent. It reloads the return
		/// type box, the external name and, unlike the type handler, the parameter style box
		/// whenever it exists, without asking about support.
		/// </summary>
		private void onLanguageChanged(object source, EventArgs event_Renamed)
		{
			if(event_Renamed is StoredProcedureLanguageChangeEvent)
			{
				IStoredProcedureInteraction	interactor = ((StoredProcedureLanguageChangeEvent)(event_Renamed)).StoredProcedureInteraction;
				if (interactor.querySupportsStoredProcedureReturnType() && m_returnTypeGroupBox != null)
				{
					m_returnTypeGroupBox.load(interactor);
				}
				
				m_externalName.load(interactor);

				if ( m_parameterStyleComboBox != null )
				{
					m_parameterStyleComboBox.load(interactor);
				}
			}			
		}

	}
	}
