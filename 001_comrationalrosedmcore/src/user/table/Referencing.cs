/*
 * Builds a group box on a property tab page for editing a trigger's referencing names: one check
 * box plus four labelled text boxes for old row, new row, old table and new table. Control sizes
 * and positions come from the resource loader, with literal fallbacks. The table pair is shown
 * only when the schema's database reports that it supports table trigger references. load() binds
 * an ITriggerInteraction, fills the boxes from its getters, and ticks the check box when any value
 * is non-empty. Each box writes its text back to the trigger when it loses focus, and unchecking
 * the enabled check box blanks all four values on both the trigger and the form.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
	using System.Drawing;
	using System.Windows.Forms;
	
	using com.rational.rose.dm.util.resources;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;

	public class Referencing:GUIElement
	{

		/// <summary>
		/// Reports the group box height: the resource height (fallback 47) for the row pair alone,
		/// or 74 once the table pair is made visible.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return m_groupBox.Height;
			}
			
		}
		
		private GroupBox m_groupBox;
		private CheckBox m_referencingCheckBox;
		private Label m_oldRowLabel;
		private TextBox m_oldRowEdit;
		private Label m_newRowLabel;
		private TextBox m_newRowEdit;
		private Label m_oldTableLabel;
		private TextBox m_oldTableEdit;
		private Label m_newTableLabel;
		private TextBox m_newTableEdit;
		/// <summary>
		/// Set only by load(). It stays null before the first load and after load(null), and the
		/// Leave handlers then skip the write-back.
		/// </summary>
		private ITriggerInteraction m_triggerInteractor;

		/// <summary>
		/// The interactor argument is used only to ask the database about table-reference support.
		/// The trigger to edit arrives later through load().
		/// </summary>
		public Referencing(TabPage theTabPage, Point elementPosition, IEntityInteraction interactor):base()
		{

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_groupBox = new GroupBox();
			m_referencingCheckBox = new CheckBox();
			m_oldRowLabel = new Label();
			m_oldRowEdit = new TextBox();
			m_newRowLabel = new Label();
			m_newRowEdit = new TextBox();
			m_oldTableLabel = new Label();
			m_oldTableEdit = new TextBox();
			m_newTableLabel = new Label();
			m_newTableEdit = new TextBox();
			m_groupBox.Anchor = AnchorStyles.Left|AnchorStyles.Top|AnchorStyles.Right;
			m_groupBox.Location = new Point(elementPosition.X, elementPosition.Y);
			// The width is the tab page width minus a delta (fallback 10), so a 400-wide page
			// yields 390. The left/top/right anchor lets the box stretch with the page.
			m_groupBox.Size = new Size(theTabPage.Width-resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_GRPBOX_SIZE_WIDTH_DELTA, 10), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_GRPBOX_SIZE_HEIGHT, 47));
			m_groupBox.TabStop = false;
			m_groupBox.Text = "";
			m_referencingCheckBox.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_CHKBOX_LOC_X, 8), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_CHKBOX_LOC_Y, 0));
			m_referencingCheckBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_CHKBOX_SIZE_X, 90), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_CHKBOX_SIZE_Y, 13));
			// Tab indexes 26 through 34 order the group's controls: check box, old row, new row,
			// old table, new table.
			m_referencingCheckBox.TabIndex = 26;
			m_referencingCheckBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.REFERENCING_CHECKBOX_TEXT);
			// The handler is wired before Checked is ever assigned, so the programmatic changes in
			// load() and clearControls() also run it.
			m_referencingCheckBox.CheckedChanged += new System.EventHandler(this.onCheckedChangedReferencing);
			m_oldRowLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWLBL_LOC_X, 8), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWLBL_LOC_Y, 20));
			m_oldRowLabel.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWLBL_SIZE_X, 53), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWLBL_SIZE_Y, 13));
			m_oldRowLabel.TabIndex = 27;
			m_oldRowLabel.TabStop = false;
			m_oldRowLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.OLD_ROW_LABEL_TEXT);
			m_oldRowEdit.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWEDIT_LOC_X, 61), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWEDIT_LOC_Y, 17));
			m_oldRowEdit.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWEDIT_SIZE_X, 122), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_ROWEDIT_SIZE_Y, 20));
			m_oldRowEdit.TabIndex = 28;
			m_oldRowEdit.Text = "";
			// Leave commits the text to the trigger. TextChanged goes to the inherited
			// onDataChange, so every assignment to Text, including those in load() and
			// clearEditBoxes(), raises it too.
			m_oldRowEdit.Leave += new System.EventHandler(this.onLeaveOldRow);
			m_oldRowEdit.TextChanged += new System.EventHandler(this.onDataChange);
			m_newRowLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWLBL_LOC_X, 203), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWLBL_LOC_Y, 20));
			m_newRowLabel.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWLBL_SIZE_X, 60), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWLBL_SIZE_Y, 13));
			m_newRowLabel.TabIndex = 29;
			m_newRowLabel.TabStop = false;
			m_newRowLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NEW_ROW_LABEL_TEXT);
			m_newRowEdit.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWEDIT_LOC_X, 263), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWEDIT_LOC_Y, 17));
			m_newRowEdit.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWEDIT_SIZE_X, 122), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWROWEDIT_SIZE_Y, 20));
			m_newRowEdit.TabIndex = 30;
			m_newRowEdit.Text = "";
			m_newRowEdit.Leave += new System.EventHandler(this.onLeaveNewRow);
			m_newRowEdit.TextChanged += new System.EventHandler(this.onDataChange);
			m_oldTableLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLLBL_LOC_X, 8), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLLBL_LOC_Y, 47));
			m_oldTableLabel.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLLBL_SIZE_X, 53), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLLBL_SIZE_Y, 13));
			m_oldTableLabel.TabIndex = 31;
			m_oldTableLabel.TabStop = false;
			// The table label and box start hidden and are revealed in the support check below, so
			// unsupported databases show only the row pair.
			m_oldTableLabel.Visible = false;
			m_oldTableLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.OLD_TABLE_LABEL_TEXT);
			m_oldTableEdit.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLEDIT_LOC_X, 61), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLEDIT_LOC_Y, 44));
			m_oldTableEdit.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLEDIT_SIZE_X, 122), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_TBLEDIT_SIZE_Y, 20));
			m_oldTableEdit.TabIndex = 32;
			m_oldTableEdit.Text = "";
			m_oldTableEdit.Visible = false;
			m_oldTableEdit.Leave += new System.EventHandler(this.onLeaveOldTable);
			m_oldTableEdit.TextChanged += new System.EventHandler(this.onDataChange);
			m_newTableLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLLBL_LOC_X, 203), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLLBL_LOC_Y, 47));
			m_newTableLabel.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLLBL_SIZE_X, 60), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLLBL_SIZE_Y, 13));
			m_newTableLabel.TabIndex = 33;
			m_newTableLabel.TabStop = false;
			m_newTableLabel.Visible = false;
			m_newTableLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NEW_TABLE_LABEL_TEXT);
			m_newTableEdit.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLEDIT_LOC_X, 263), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLEDIT_LOC_Y, 44));
			m_newTableEdit.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLEDIT_SIZE_X, 122), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_REFERENC_NEWTBLEDIT_SIZE_Y, 20));
			m_newTableEdit.TabIndex = 34;
			m_newTableEdit.Text = "";
			m_newTableEdit.Visible = false;
			m_newTableEdit.Leave += new System.EventHandler(this.onLeaveNewTable);
			m_newTableEdit.TextChanged += new System.EventHandler(this.onDataChange);

			// Clears any existing children before adding all nine controls in one call.
			m_groupBox.Controls.Clear();
			m_groupBox.Controls.AddRange(new Control[]{m_referencingCheckBox, m_oldRowLabel, m_oldRowEdit, m_newRowLabel, m_newRowEdit, m_oldTableLabel, m_oldTableEdit, m_newTableLabel, m_newTableEdit});

			// show table references only where the database supports them
			if (interactor.Schema.Database.querySupportsTableTriggerReference())
			{
				m_oldTableLabel.Visible = true;
				m_oldTableEdit.Visible = true;
				m_newTableLabel.Visible = true;
				m_newTableEdit.Visible = true;
				// This literal 74, not a resource value, enlarges the box so the second line
				// (fallback y 44–47) fits.
				m_groupBox.Height = 74;
			}

			theTabPage.Controls.Add(m_groupBox);

			// construct initial state of controls
			enableControls(false, false);
			// The edit boxes are disabled with grey backgrounds and the labels greyed until a load
			// with references, or a user tick, enables them.
			enableEditBoxes(false);
			enableEditBoxLabels(false);
		} // Referencing()


		/// <summary>
		/// Setting Checked to false fires onCheckedChangedReferencing when the state changes. If
		/// the check box is enabled at that moment, the handler also blanks the bound trigger's
		/// four references.
		/// </summary>
		public override void  clearControls()
		{
			m_referencingCheckBox.Checked = false;
			clearEditBoxes();
		}
		

		/// <summary>
		/// Enables the check box before assigning Checked, so the change handler takes its enabled
		/// branch. For example, if only the old row holds a name, checkState becomes true and the
		/// boxes and labels become editable. Setting Checked raises the event only when the value
		/// actually changes.
		/// </summary>
		public override void  load(IInteraction interactor)
		{
			this.m_triggerInteractor = (ITriggerInteraction) interactor;
			if (interactor != null)
			{
				// This must precede the Checked assignment below. Otherwise the handler would take
				// the read-only branch and never enable the edit boxes.
				enableControls(true, false);
				bool checkState = false;
				// referenced Row #1
				if (!m_triggerInteractor.GetRefOldRow().Equals(""))
					checkState = true;
				m_oldRowEdit.Text = m_triggerInteractor.GetRefOldRow();
				
				// referenced Row #2
				if (!m_triggerInteractor.GetRefNewRow().Equals(""))
					checkState = true;
				m_newRowEdit.Text = m_triggerInteractor.GetRefNewRow();
				
				// referenced Table #1
				if (!m_triggerInteractor.GetRefOldTable().Equals(""))
					checkState = true;
				m_oldTableEdit.Text = m_triggerInteractor.GetRefOldTable();
				
				// referenced Table #2
				if (!m_triggerInteractor.GetRefNewTable().Equals(""))
					checkState = true;
				m_newTableEdit.Text = m_triggerInteractor.GetRefNewTable();
				
				// True when at least one of the four values is non-empty. False means all four are
				// empty, so the clearing done by the handler changes nothing on the trigger.
				m_referencingCheckBox.Checked = checkState;
			}
			else
			{
				// trigger == null
				enableControls(false, false);
				// The check box was disabled just above, so unchecking here takes the handler's
				// read-only branch and never touches the null trigger.
				clearControls();
			} // else

		} // load()


		/// <summary>
		/// In a read-only model, the enable flag is ignored: the check box and edit boxes are
		/// disabled, and the labels are enabled only while the box is ticked. Otherwise, only the
		/// check box's Enabled state changes; the edit boxes follow from the check box handler.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_referencingCheckBox.Enabled = false;
				enableEditBoxes(false);
				if (m_referencingCheckBox.Checked)
					enableEditBoxLabels(true);
			}
			else
			{
				m_referencingCheckBox.Enabled = enable;
			} // else
		} // enableControls()


		/// <summary>
		/// The enabled branch handles user clicks and load(). Ticking enables the boxes and labels.
		/// Unticking disables them and erases the references. The disabled branch only disables and
		/// never enables.
		/// </summary>
		private void  onCheckedChangedReferencing(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_referencingCheckBox.Enabled)
			{
				if (((CheckBox) source).Checked)
				{
					enableEditBoxes(true);
					enableEditBoxLabels(true);
				} // if
				else
				{
					enableEditBoxes(false);
					enableEditBoxLabels(false);
					// delete referenced Rows/Tables from Object
					m_triggerInteractor.RefOldRow = "";
					m_triggerInteractor.RefNewRow = "";
					m_triggerInteractor.RefOldTable = "";
					m_triggerInteractor.RefNewTable = "";
					clearEditBoxes();
				}
			} // if
			else
			{
				// for ReadOnlyModel (since controls are disabled, so events forced manually by 'Properties.setAllControlsReadOnly()')
				if (!((CheckBox) source).Checked)
				{
					enableEditBoxes(false);
					enableEditBoxLabels(false);
				}
			} // else
		} // onCheckedChangedReferencing()


		/// <summary>
		/// Touches only the text boxes, never the trigger. Callers blank the trigger separately
		/// where needed.
		/// </summary>
		private void  clearEditBoxes()
		{
			m_oldRowEdit.Text = "";
			m_newRowEdit.Text = "";
			m_oldTableEdit.Text = "";
			m_newTableEdit.Text = "";
		} // clearEditBoxes()


		private void  enableEditBoxes(bool enable)
		{
			m_oldRowEdit.Enabled = enable;
			// Pairs Enabled with the Window or Control background so disabled boxes look grey.
			m_oldRowEdit.BackColor = enable?SystemColors.Window:SystemColors.Control;
			m_newRowEdit.Enabled = enable;
			m_newRowEdit.BackColor = enable?SystemColors.Window:SystemColors.Control;
			m_oldTableEdit.Enabled = enable;
			m_oldTableEdit.BackColor = enable?SystemColors.Window:SystemColors.Control;
			m_newTableEdit.Enabled = enable;
			m_newTableEdit.BackColor = enable?SystemColors.Window:SystemColors.Control;
		} // enableEditBoxes()


		/// <summary>
		/// Changes only Enabled. The visibility of the table labels, set in the constructor, is
		/// left alone.
		/// </summary>
		private void  enableEditBoxLabels(bool enable)
		{
			m_oldRowLabel.Enabled = enable;
			m_newRowLabel.Enabled = enable;
			m_oldTableLabel.Enabled = enable;
			m_newTableLabel.Enabled = enable;
		} // enableEditBoxLabels()


		/// <summary>
		/// Text is committed only when focus leaves the box, not on each keystroke.
		/// </summary>
		private void  onLeaveOldRow(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_triggerInteractor != null)
				m_triggerInteractor.RefOldRow = m_oldRowEdit.Text;
		}
		
		
		/// <summary>
		/// Same write-back as onLeaveOldRow, for the new row name.
		/// </summary>
		private void  onLeaveNewRow(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_triggerInteractor != null)
				m_triggerInteractor.RefNewRow = m_newRowEdit.Text;
		}
		
		
		/// <summary>
		/// Writes the old table name back; the box is reachable only when table references are
		/// shown.
		/// </summary>
		private void  onLeaveOldTable(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_triggerInteractor != null)
				m_triggerInteractor.RefOldTable = m_oldTableEdit.Text;
		}
		
		
		/// <summary>
		/// Writes the new table name back on leaving the box.
		/// </summary>
		private void  onLeaveNewTable(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_triggerInteractor != null)
				m_triggerInteractor.RefNewTable = m_newTableEdit.Text;
		}
		
		
	} // class Referencing 
}
