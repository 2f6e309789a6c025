/*
 * Builds and runs the parameters page of a stored-procedure editor. The page has a toolbar and a
 * context menu that share the same delete, insert, move and rename actions, a parameter list, and
 * editors for data type, precision, scale, length, bit data, default value and direction. The list
 * reports each selection back through parameterSelected, which turns the actions on or off and
 * loads the data-type editor for the chosen parameter. A data-type change then reloads every
 * editor that depends on the data type. load must be given a stored-procedure interactor before
 * the list has anything to act on, and every edit from an editor or an action is passed on to
 * onDataChange.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary>
	/// Class ParameterListViewer
	/// 
    /// Notes:
    /// The parameter list control consists of a toolbar, a parameter list and editbox controls
    /// for editing parameters.
    /// 
    /// The page is updated when items are clicked on the parameter list.
    /// </summary>

	public class ParameterListViewer : GUIElement, IParameterListEvents
	{
		/// <summary>
		/// Bitmaps made from the action images, kept so that dispose can walk them and free their
		/// GDI handles.
		/// </summary>
		private ArrayList 				m_bitmaps;
		private bool					m_enabled;
		private bool					m_isReadOnly;

		/// <summary>
		/// Filled by the constructor in this order: data type, precision, scale, length, bit data,
		/// default value, direction. That is seven entries, so every slot is used.
		/// </summary>
		private GUIElement[]  			m_dependentOnParameterElements;
		/// <summary>
		/// Holds the same editors as m_dependentOnParameterElements except the data-type combobox,
		/// so six entries. onParameterDataTypeChanged reloads exactly these, which keeps a type
		/// change from reloading the combobox that raised it.
		/// </summary>
		private GUIElement[]  			m_dependentOnDataTypeElements;

		/// <summary>
		/// These sizes must equal the number of post-increment assignments in the constructor. One
		/// assignment too many throws IndexOutOfRangeException. One too few leaves a null slot,
		/// which onParameterDataTypeChanged skips.
		/// </summary>
		private static int				m_numParameterDependentElements	= 7;
		private static int				m_numDataTypeDependentElements	= 6;

		private ParametersPage			m_theControl;
		private ParameterList			m_parameterList;

		private IParameterInteraction		m_interactor;
		private IStoredProcedureInteraction	m_storedProcedureInteractor;

		private ParameterListViewerContextMenu	m_contextMenu;
		private EventHandler          			m_parameterListViewerChangedHandler;

		private ParameterListViewerToolBar		m_toolBar;
		private UserInterfaceAction				m_deleteAction;
		private UserInterfaceAction				m_insertAction;
		private UserInterfaceAction				m_moveDownAction;
		private UserInterfaceAction				m_moveUpAction;
		private UserInterfaceAction				m_renameAction;

		/// <summary>
		/// Margin in pixels to the left of the toolbar and list and above the toolbar. The list's
		/// width is the page width minus twice this margin.
		/// </summary>
		private static int				BORDER							= 5;

		/**
		 * We define GUIElements for precision, scale, length, dataTypeComboBox
		 * defaultValueComboBox, forBitData, directionComboBox
		 */
		private ParameterDataType	 	m_dataTypeComboBox;
		private ParameterPrecision		m_precision;
		private ParameterScale			m_scale;
		private ParameterLength			m_length;
		private DefaultValueComboBox	m_defaultValueComboBox;
		private ParameterForBitData		m_forBitData;
		private DirectionComboBox		m_directionComboBox;

		public virtual IStoredProcedureInteraction StoredProcedureInteraction
		{
			get
			{
				return m_storedProcedureInteractor;
			}
		}

		public ParameterListViewer(ParametersPage theParameterPage, IStoredProcedureInteraction interactor, Point elementPosition, bool isReadOnly)
		{
			m_bitmaps	   = new ArrayList(10);
			m_theControl   = theParameterPage;

			m_dependentOnParameterElements   = new GUIElement[m_numParameterDependentElements];
			m_dependentOnDataTypeElements    = new GUIElement[m_numDataTypeDependentElements];

			m_storedProcedureInteractor      = interactor;
			m_enabled                              = true;
			m_isReadOnly                           = isReadOnly;

			// Data changes raised by the list go to the same onDataChange handler as changes from
			// the editors.
			m_parameterList                        = new ParameterList(m_theControl, this, this);
			m_parameterList.addDataChangeEventHandler(new DataChangeEventHandler(onDataChange));

			int depParmIndex = 0;
			int depDataTypeIndex = 0;

			//================================================
			// get resource, page size
			ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			//================================================
			// Toolbar and its functional buttons
			// create delete button first, since its used by contextmenu
			string			theTooltip;
			string			theName;

			// Each image is added to m_bitmaps, and a separate ToBitmap result is handed to the
			// action.
			Icon icon = resLoader.queryIcon(LocalizedResourcesConsts_Fields.DELETE_ICON);
			m_bitmaps.Add(icon.ToBitmap());
			theName = resLoader.queryString(LocalizedResourcesConsts_Fields.MENU_TEXT_DELETE);
			theTooltip = resLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_PARAMETER_TOOLTIP);
			m_deleteAction = new UserInterfaceAction(theName,
				theTooltip,
				icon.ToBitmap(),
				new EventHandler(onDelete));

			// Insert button
			Bitmap br = resLoader.queryBitmap(LocalizedResourcesConsts_Fields.INSERT_BITMAP);
			m_bitmaps.Add(br);
			theName = resLoader.queryString(LocalizedResourcesConsts_Fields.MENU_TEXT_INSERT);
			theTooltip = resLoader.queryString(LocalizedResourcesConsts_Fields.INSERT_PARAMETER_TOOLTIP);
			m_insertAction = new UserInterfaceAction(theName,
				theTooltip,
				br,
				new EventHandler(onInsert));

			// Create move down button
			icon = resLoader.queryIcon(LocalizedResourcesConsts_Fields.DOWN_ARROW_ICON);
			m_bitmaps.Add(icon.ToBitmap());
			theName = resLoader.queryString(LocalizedResourcesConsts_Fields.MENU_TEXT_MOVEDN);
			theTooltip = resLoader.queryString(LocalizedResourcesConsts_Fields.MOVE_PARAMETER_DOWN_TOOLTIP);
			m_moveDownAction = new UserInterfaceAction(theName,
				theTooltip,
				icon.ToBitmap(),
				new EventHandler(onMoveDown));

			// Create move up button
			icon = resLoader.queryIcon(LocalizedResourcesConsts_Fields.UP_ARROW_ICON);
			m_bitmaps.Add(icon.ToBitmap());
			theName = resLoader.queryString(LocalizedResourcesConsts_Fields.MENU_TEXT_MOVEUP);
			theTooltip = resLoader.queryString(LocalizedResourcesConsts_Fields.MOVE_PARAMETER_UP_TOOLTIP);
			m_moveUpAction = new UserInterfaceAction(theName,
				theTooltip,
				icon.ToBitmap(),
				new EventHandler(onMoveUp));
			//================================================
			// create rename menuItem
			theName = resLoader.queryString(LocalizedResourcesConsts_Fields.MENU_TEXT_RENAME);
			theTooltip = resLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_TOOLTIP);
			// Rename has no image. It appears only in the context menu, not on the toolbar.
			m_renameAction = new UserInterfaceAction(theName,
				theTooltip,
				null,
				new EventHandler(onClickRename));
			//================================================
			// ContextMenu
			m_contextMenu = new ParameterListViewerContextMenu(m_deleteAction, m_insertAction, m_renameAction);

			//================================================
			// Toolbar
			m_toolBar = new ParameterListViewerToolBar(m_deleteAction, m_insertAction, m_moveDownAction, m_moveUpAction);

			//================================================
			// Set controls on the parameters page
			m_theControl.Controls.AddRange(new Control[] {m_parameterList, m_toolBar});
			//================================================
			m_deleteAction.Enabled   = false;
			// Delete and both move actions start disabled because nothing is selected yet;
			// parameterSelected turns them on.
			m_moveDownAction.Enabled = false;
			m_moveUpAction.Enabled   = false;

			//================================================
			// Lay out toolbar
			m_toolBar.Left = BORDER;
			m_toolBar.Top      = BORDER;

			//================================================
			// Lay out parameterList
			m_parameterList.ContextMenu = m_contextMenu;
			m_parameterList.Left = BORDER;
			m_parameterList.Top = BORDER + m_toolBar.Height - 15;
			// The list spans the page between the two margins. For example, a page 400 pixels wide
			// gives a list 390 pixels wide.
			m_parameterList.setInitialSize(m_theControl.Width - (2*BORDER), GuiConstants_Fields.PARAMETERS_LIST_HEIGHT);

			//================================================
			// data type combobox
			m_dataTypeComboBox = new ParameterDataType(m_theControl, new EventHandler(onParameterDataTypeChanged), ElementPositions_Fields.PARAMETERS_DATA_TYPE_POSITION);
			m_dataTypeComboBox.DataChangeEvent +=new DataChangeEventHandler(onDataChange);
			// Post-increment stores into the current slot and then advances the index. The
			// data-type combobox goes only into the parameter-dependent array.
			m_dependentOnParameterElements[depParmIndex ++] = m_dataTypeComboBox;

			//================================================
			// Precision
			m_precision = new ParameterPrecision(m_theControl, ElementPositions_Fields.PARAMETERS_PRECISION_POSITION);
			m_precision.DataChangeEvent +=new DataChangeEventHandler(onDataChange);
			m_dependentOnDataTypeElements[depDataTypeIndex ++] = m_precision;
			m_dependentOnParameterElements[depParmIndex ++]    = m_precision;

			//================================================
			// Scale
			m_scale = new ParameterScale(m_theControl, ElementPositions_Fields.PARAMETERS_SCALE_POSITION);
			m_scale.DataChangeEvent +=new DataChangeEventHandler(onDataChange);
			m_dependentOnDataTypeElements[depDataTypeIndex ++] = m_scale;
			m_dependentOnParameterElements[depParmIndex ++]    = m_scale;

			//================================================
			// Length
			m_length = new ParameterLength(m_theControl, ElementPositions_Fields.PARAMETERS_LENGTH_POSITION);
			m_length.DataChangeEvent +=new DataChangeEventHandler(onDataChange);
			m_dependentOnDataTypeElements[depDataTypeIndex ++] = m_length;
			m_dependentOnParameterElements[depParmIndex ++]    = m_length;

			//=================================================
			// forBitData
			m_forBitData = new ParameterForBitData(m_theControl, new EventHandler(onParameterForBitDataChanged), ElementPositions_Fields.PARAMETERS_FOR_BIT_DATA_POSITION);
			m_forBitData.DataChangeEvent +=new DataChangeEventHandler(onDataChange);
			m_dependentOnDataTypeElements[depDataTypeIndex ++] = m_forBitData;
			m_dependentOnParameterElements[depParmIndex ++]    = m_forBitData;

			//================================================
			// direction (combobox)
			m_directionComboBox = new DirectionComboBox(
				m_theControl, ElementPositions_Fields.PARAMETER_DIRECTION_POSITION, new EventHandler(onDirectionChanged),
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_DIRECTION_LABEL_WIDTH, GuiConstants_Fields.DIRECTION_LABEL_WIDTH),
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT),
				(int)(TabControlValues_Fields.PARAMETERS_DIRECTION_LABEL_TAB_CONTROL),
				resLoader.queryString(LocalizedResourcesConsts_Fields.DIRECTION_LABEL_TEXT),
				false,
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_DIRECTION_COMBOBOX_WIDTH, GuiConstants_Fields.DIRECTION_COMBOBOX_WIDTH),
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_CBOX_HEIGHT, GuiConstants_Fields.COMBOBOX_HEIGHT),
				(int)(TabControlValues_Fields.PARAMETERS_DIRECTION_COMBOBOX_TAB_CONTROL),
				1,
				false);
			// Direction is created before the default-value editor but added to the dependency
			// arrays after it, so both arrays end with default value and then direction.
			m_directionComboBox.DataChangeEvent +=new DataChangeEventHandler(onDataChange);

			//================================================
			// Default value (combobox)

			m_defaultValueComboBox = new DefaultValueComboBox(
				m_theControl, ElementPositions_Fields.PARAMETERS_DEFAULT_VALUE_POSITION, new EventHandler(onDefaultValueChanged),
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_DEFAULT_VALUE_LABEL_WIDTH, GuiConstants_Fields.DEFAULT_VALUE_LABEL_WIDTH),
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_LABEL_HEIGHT, GuiConstants_Fields.LABEL_HEIGHT),
				(int)(TabControlValues_Fields.PARAMETERS_DEFAULT_VALUE_LABEL_TAB_CONTROL),
				resLoader.queryString(LocalizedResourcesConsts_Fields.DEFAULT_VALUE_LABEL_TEXT),
				false,
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_DEFAULT_VALUE_COMBOBOX_WIDTH, GuiConstants_Fields.DEFAULT_VALUE_COMBOBOX_WIDTH),
				resLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_GUICONST_CBOX_HEIGHT, GuiConstants_Fields.COMBOBOX_HEIGHT),
				(int)(TabControlValues_Fields.PARAMETERS_DEFAULT_VALUE_COMBOBOX_TAB_CONTROL),
				1,
				false);
			m_defaultValueComboBox.DataChangeEvent +=new DataChangeEventHandler(onDataChange);
			m_dependentOnDataTypeElements[depDataTypeIndex ++] = m_defaultValueComboBox;
			m_dependentOnParameterElements[depParmIndex ++]    = m_defaultValueComboBox;

			// This is the last assignment: the indexes reach 6 and 7, which fills both arrays
			// exactly.
			m_dependentOnDataTypeElements[depDataTypeIndex ++] = m_directionComboBox;
			m_dependentOnParameterElements[depParmIndex ++]    = m_directionComboBox;

			m_parameterList.Focus();
		}
		/// <summary>
		/// Calls the Win32 DeleteObject on the handle that GetHbitmap returns for each stored
		/// bitmap, then lets the base class dispose.
		/// </summary>
		public override void dispose()
		{
			for(int i=0; i < m_bitmaps.Count; i++)
			{
				Win32Api.Gdi32.DeleteObject(((Bitmap)m_bitmaps[i]).GetHbitmap().ToInt32());
			}

			base.dispose();
		}

		/// <summary>
		/// Forwards init to the list and to each editor. For the precision editor, init anchors its
		/// label and box to the left and bottom of the page.
		/// </summary>
		public override void init()
		{
			m_parameterList.init();
			m_dataTypeComboBox.init();
			m_precision.init();
			m_scale.init();
			m_length.init();
			m_forBitData.init();
			m_directionComboBox.init();
			m_defaultValueComboBox.init();
		}

		/// <summary>
		/// Clears and disables only the data-type, default-value and direction editors. Precision,
		/// scale, length and bit data are hidden through toggleVisibility instead.
		/// </summary>
		public override void clearControls()
		{
			m_dataTypeComboBox.clearControls();
			m_defaultValueComboBox.clearControls();
			m_directionComboBox.clearControls();
			m_dataTypeComboBox.enableControls(false, false);
			m_defaultValueComboBox.enableControls(false, false);
			m_directionComboBox.enableControls(false, false);
		}

		/**
		 * Method parameterUpdateEnableControls
		 * This is used when the associated stored procedure does not have any parameters.
		 */
		public virtual void parameterUpdateEnableControls()
		{
			// Besides clearing, this disables the selection-based actions and hides the four
			// type-specific editors, leaving only insert usable.
			clearControls();
			m_deleteAction.Enabled = false;
			m_moveDownAction.Enabled = false;
			m_moveUpAction.Enabled = false;
			m_precision.toggleVisibility(false);
			m_scale.toggleVisibility(false);
			m_length.toggleVisibility(false);
			m_forBitData.toggleVisibility(false);
			m_dataTypeComboBox.enableControls(false, false);
      		m_defaultValueComboBox.enableControls(false, false);
			m_directionComboBox.enableControls(false, false);
		}

		/// <summary>
		/// When the model is not read-only, the list and insert action are enabled first. If enable
		/// is false, insert is then disabled again along with delete and move. For example, enable
		/// false with readOnlyModel false leaves the list enabled and all four toolbar actions
		/// disabled. If enable is true, parameterSelected sets delete, move and rename from the
		/// current selection.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_enabled    = enable;
			if (!readOnlyModel)
			{
				m_parameterList.Enabled = true;
				m_insertAction.Enabled       = true;
			}
			if (enable)
				parameterSelected(m_parameterList.SelectedParameter);

			else
			{
				m_deleteAction.Enabled   = false;
				m_moveDownAction.Enabled = false;
				m_moveUpAction.Enabled   = false;
				m_insertAction.Enabled   = false;
			}
			// Every editor receives the same pair of flags, and each one decides on its own what
			// read-only means for it.
			m_precision.enableControls(enable, readOnlyModel);
			m_scale.enableControls(enable, readOnlyModel);
			m_length.enableControls(enable, readOnlyModel);
			m_dataTypeComboBox.enableControls(enable, readOnlyModel);
			m_defaultValueComboBox.enableControls(enable, readOnlyModel);
			m_forBitData.enableControls(enable, readOnlyModel);
			m_directionComboBox.enableControls(enable, readOnlyModel);
		}

		/// <summary>
		/// Empty virtual handler given to the default-value combobox; a change has no effect here
		/// unless a subclass overrides it.
		/// </summary>
		public virtual void onDefaultValueChanged(Object source, EventArgs e)
		{
		}

		/// <summary>
		/// Empty virtual handler given to the direction combobox; a change has no effect here
		/// unless a subclass overrides it.
		/// </summary>
		public virtual void onDirectionChanged(Object source, EventArgs e)
		{
		}

		public virtual bool queryIsReadOnly()
		{
			return m_isReadOnly;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the interactor is not a stored-procedure
		/// interaction. The type-specific editors are hidden first, so they stay hidden until
		/// something reloads them.
		/// </summary>
		public override void load(IInteraction interactor)
		{
			toggleVisibility(false);

			m_storedProcedureInteractor = (IStoredProcedureInteraction)interactor;

			if (m_storedProcedureInteractor.queryHasAvailableParameters())
			{
				// The list is filled only when the procedure reports available parameters. A
				// wrapped procedure keeps its list disabled.
				m_parameterList.load(m_storedProcedureInteractor.Parameters);
				if (m_storedProcedureInteractor.IsWrapped)
					m_parameterList.Enabled = false;
			}
			// After a load nothing is treated as selected: editors are cleared and the
			// selection-based actions are off.
			clearControls();
			m_deleteAction.Enabled = false;
			m_moveDownAction.Enabled = false;
			m_moveUpAction.Enabled = false;

			// For a wrapped procedure, a read-only disable shuts every editor and all four toolbar
			// actions.
			if (m_storedProcedureInteractor.IsWrapped)
				enableControls(false, true);
		}

		/**
		* Method toggleVisibility.  This is used to show and hide display elements of the
		* parameters control based on a parameter's type.
		*/
		private void toggleVisibility(bool isVisible){
			m_precision.toggleVisibility(isVisible);
			m_scale.toggleVisibility(isVisible);
			m_length.toggleVisibility(isVisible);
			m_forBitData.toggleVisibility(isVisible);
		}

        /// <summary>
        /// A null selection turns off delete, move and rename. For a parameter of a wrapped
        /// procedure, the actions keep their current state and the data-type editor is not loaded.
        /// Otherwise, move up is off for the first parameter and move down is off for the last. A
        /// single parameter is both first and last, so both move actions are disabled.
        /// </summary>
        public virtual void parameterSelected(Parameter selectedParameter)
        {
            if (selectedParameter == null)
            {
                m_deleteAction.Enabled = false;
                m_moveDownAction.Enabled = false;
                m_moveUpAction.Enabled = false;
				m_renameAction.Enabled = false;
            }
            else {
                if (!selectedParameter.ParameterInteraction.StoredProcedure.IsWrapped) {
                    m_deleteAction.Enabled = true;
                    m_moveUpAction.Enabled = !m_parameterList.SelectedParameterFirstParameter;
                    m_moveDownAction.Enabled = !m_parameterList.SelectedParameterLastParameter;
                    m_renameAction.Enabled = true;
					// Only the data-type editor is loaded here. The other dependent editors are
					// reloaded through onParameterDataTypeChanged.
					m_dataTypeComboBox.load(selectedParameter.ParameterInteraction);
                }
            }
		} // parameterSelected

		~ParameterListViewer()
		{
		}

		/// <summary>
		/// Empty virtual handler given to the bit-data editor; a change has no effect here unless a
		/// subclass overrides it.
		/// </summary>
		public virtual void onParameterForBitDataChanged(Object source, EventArgs e)
		{
		}

		/// <summary>
		/// Each list operation is followed by onDataChange, so structural edits are reported the
		/// same way as field edits.
		/// </summary>
		private void onDelete(Object source, EventArgs e)
		{
			m_parameterList.deleteCurrentParameter();
			onDataChange();
		}

		private void onInsert(Object source, EventArgs e)
		{
			// The stored-procedure interactor creates the new parameter, and the list then shows
			// the object it returns.
			m_parameterList.addParameter(m_storedProcedureInteractor.addParameter());
			onDataChange();
		}

		private void onMoveDown(Object source, EventArgs e)
		{
			m_parameterList.moveCurrentParameterDown();
			onDataChange();
		}

		private void onMoveUp(Object source, EventArgs e)
		{
			m_parameterList.moveCurrentParameterUp();
			onDataChange();
		}

		/// <summary>
		/// Does nothing when no parameter is selected. The prompt shows the current name and limits
		/// input to the interactor's maximum name length.
		/// </summary>
		private void onClickRename(Object source, EventArgs e)
		{
			if(m_parameterList.SelectedParameter == null)
				return;
			m_interactor = m_parameterList.SelectedParameter.ParameterInteraction;

			if(m_interactor != null)
			{
				ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
				string oldName = m_interactor.getName();
				string newName = InputBox.show(resLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_PROMPT),
					resLoader.queryString(LocalizedResourcesConsts_Fields.RENAME_TITLE),
					m_interactor.getName(),
					m_interactor.queryMaxNameLength());

				// A null result or an unchanged name ends the rename with no change.
				if(newName!=null && newName.CompareTo(oldName)!=0)
				{
					if(newName.Length>0)
					{
						try
						{
							m_interactor.setName(newName);
							// The selected index is read before load refills the list, and the
							// parameter at that index is selected again afterwards. This keeps the
							// same row selected after the rename.
							int index = m_parameterList.getIndexOfParameter(m_parameterList.SelectedParameter);
							load(m_storedProcedureInteractor);
							m_parameterList.selectParameter(m_parameterList.getParameterByIndex(index));
							onDataChange();
						}
						catch(com.rational.rose.dm.util.InvalidOperationException ex)
						{
							MessageBox.Show(m_parameterList.FindForm(),
                                ex.Message,
                                resLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE),
								MessageBoxButtons.OK);

							// After the error message the method calls itself, so the user is
							// prompted again until the name is accepted, unchanged or null.
							onClickRename(source, e);
						}
					}
					else
					{
						// An empty name is rejected without calling setName, and the prompt is
						// shown again.
						MessageBox.Show(m_parameterList.FindForm(),
							resLoader.queryString(LocalizedResourcesConsts_Fields.INVALID_NAME),
							resLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE),
							MessageBoxButtons.OK);

						onClickRename(source, e);
					}
				}
			}
		}

		/**
		 * Method onParameterDataTypeChanged.  This is the callback for the combobox that users
		 * use to select parameter data types.  It reloads the elements that depend on
		 * the data type.
		 */
		private void onParameterDataTypeChanged(Object source, EventArgs e)
		{
			// Only a ParameterDatatypeChangeEvent carries the parameter interactor; any other
			// EventArgs is ignored.
			if(e is ParameterDatatypeChangeEvent)
			{
				IParameterInteraction interactor = ((ParameterDatatypeChangeEvent)e).ParameterInteraction;
				int max = m_dependentOnDataTypeElements.Length;
				for (int i = 0; i < max; i++)
				{
					// Null slots are skipped, so an array that is only partly filled does not
					// throw here.
					if(m_dependentOnDataTypeElements[i] != null)
						m_dependentOnDataTypeElements[i].load(interactor);
				}
			}
		} // onParameterDataTypeChanged
	} // class ParameterListViewer


	/// <summary>
	/// Menu items are added in the order insert, delete, rename, using the same action objects as
	/// the toolbar so that enabling an action affects both.
	/// </summary>
	internal class ParameterListViewerContextMenu : ContextMenu
	{
		public ParameterListViewerContextMenu(UserInterfaceAction deleteAction, UserInterfaceAction insertAction, UserInterfaceAction renameAction)
		{
			insertAction.addTo(this);
			deleteAction.addTo(this);
			renameAction.addTo(this);
		}

		~ParameterListViewerContextMenu()
		{
		}
	} // class ParameterListViewerContextMenu


	/// <summary>
	/// A flat, non-wrapping toolbar docked to the top, with 16×15 images and buttons in the order
	/// insert, delete, move down, move up.
	/// </summary>
	internal class ParameterListViewerToolBar : ToolBar
	{
		public ParameterListViewerToolBar(UserInterfaceAction deleteAction, UserInterfaceAction insertAction, UserInterfaceAction moveDownAction, UserInterfaceAction moveUpAction)
		{
			Appearance    = ToolBarAppearance.Flat;
			AutoSize      = true;
			Divider       = false;
			Dock          = DockStyle.Top;
			ImageList     = new ImageList();
			ImageList.ImageSize = new Size(16, 15);
			Wrappable     = false;

			//--------------------------
			// add actions
			insertAction.addTo(this);
			deleteAction.addTo(this);
			moveDownAction.addTo(this);
			moveUpAction.addTo(this);
		}
	} // class ParameterListViewerToolBar
}
