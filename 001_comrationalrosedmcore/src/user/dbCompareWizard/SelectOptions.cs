/*
 * Builds and drives one page of a database compare wizard. The page offers check boxes for
 * indexes, triggers, comments, stored procedures and views, plus two DDL format options. The
 * constructor creates every control hidden, sizes and places each one from resource-loader values,
 * and adds them to the host control. show stores the interaction object, reveals the controls,
 * enables each element check box only when the target reports support for it, and loads all check
 * states from the interaction. hide copies the check states back into the interaction it is given
 * and hides the controls again, so edits carry over between visits to the page.
 */
namespace com.rational.rose.dm.core.user.dbCompareWizard {
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    //imports
    using com.rational.rose;
    using com.rational.rose.dm.util;
    using com.rational.rose.dm.util.resources;
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    
    /// <summary>
    /// Wizard page that keeps no option values of its own: the check boxes hold the state while the
    /// page is visible, and the interaction object holds it otherwise.
    /// </summary>
    public class SelectOptions : IWizardPage {

      /// <summary>
      /// Read from the localized resource strings on each get rather than cached, so every call
      /// goes back to the resource loader.
      /// </summary>
      public virtual String HeaderTitle {
        get {
          return (GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_OPTIONS_PAGE_HEADER_TITLE));
        }
      }

      /// <summary>
      /// Looked up the same way as HeaderTitle, from its own resource key.
      /// </summary>
      public virtual String HeaderSubtitle {
        get {
          return (GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_OPTIONS_PAGE_HEADER_SUBTITLE));
        }
      }

      /// <summary>
      /// Fixed page index, whatever the interaction state or the options chosen.
      /// </summary>
      public virtual int NextPage {
        get {
          return (5);
        }
      }

      /// <summary>
      /// Depends on m_interactor, which only show sets, so the result can change after the page is
      /// first shown. Before show, m_interactor is null and the result is 2. After show with
      /// ReverseEngineerType equal to 2 the result is 3, and with any other value it stays 2.
      /// </summary>
      public virtual int PreviousPage {
        get {
          int result = 2;
          if (m_interactor != null && (2==m_interactor.ReverseEngineerType)) {
            result = 3;
          }
          return(result);
        }
      }

      /// <summary>
      /// False, so the wizard does not move past this page without user action.
      /// </summary>
      public virtual bool AutoForward {
        get {
          return(false);
        }
      }
       
	  /// <summary>
	  /// Fallback layout numbers for each control: size, location and tab index. The left column
	  /// sits at x 13 with rows at y 30, 54, 78, 102 and 126, each 24 apart. The right column's
	  /// check boxes sit at x 208 under a label at x 203. The bottom label is 409 wide at y 204.
	  /// Tab indexes run in even steps from 2 to 20.
	  /// </summary>
	  private struct ControlPropertyConsts_Fields{
		/// <summary>
		/// The top label uses x 8 and y 8 rather than the column's x 13, so it sits above and
		/// slightly left of the check boxes.
		/// </summary>
		public static readonly int INSTRUCTIONS_SIZE_X = 184;
		public static readonly int INSTRUCTIONS_SIZE_Y = 13;
		public static readonly int INSTRUCTIONS_LOCATION_X = 8;
		public static readonly int INSTRUCTIONS_LOCATION_Y = 8;
		public static readonly int INSTRUCTIONS_TAB_INDEX = 2;
		public static readonly int INDEXES_SIZE_X = 184;
		public static readonly int INDEXES_SIZE_Y = 13;
		public static readonly int INDEXES_LOCATION_X = 13;
		public static readonly int INDEXES_LOCATION_Y = 54;
		public static readonly int INDEXES_TAB_INDEX = 6;
		public static readonly int TRIGGERS_SIZE_X = 184;
		public static readonly int TRIGGERS_SIZE_Y = 13;
		public static readonly int TRIGGERS_LOCATION_X = 13;
		public static readonly int TRIGGERS_LOCATION_Y = 78;
		public static readonly int TRIGGERS_TAB_INDEX = 8;
		public static readonly int COMMENTS_SIZE_X = 184;
		public static readonly int COMMENTS_SIZE_Y = 13;
		public static readonly int COMMENTS_LOCATION_X = 13;
		public static readonly int COMMENTS_LOCATION_Y = 30;
		public static readonly int COMMENTS_TAB_INDEX = 4;
		public static readonly int STORED_PROCEDURES_SIZE_X = 184;
		public static readonly int STORED_PROCEDURES_SIZE_Y = 13;
		public static readonly int STORED_PROCEDURES_LOCATION_X = 13;
		public static readonly int STORED_PROCEDURES_LOCATION_Y = 102;
		public static readonly int STORED_PROCEDURES_TAB_INDEX = 10;
		public static readonly int VIEWS_SIZE_X = 184;
		public static readonly int VIEWS_SIZE_Y = 13;
		public static readonly int VIEWS_LOCATION_X = 13;
		public static readonly int VIEWS_LOCATION_Y = 126;
		public static readonly int VIEWS_TAB_INDEX = 12;
		public static readonly int DDL_FORMAT_OPTIONS_SIZE_X = 184;
		public static readonly int DDL_FORMAT_OPTIONS_SIZE_Y = 13;
		public static readonly int DDL_FORMAT_OPTIONS_LOCATION_X = 203;
		public static readonly int DDL_FORMAT_OPTIONS_LOCATION_Y = 8;
		public static readonly int DDL_FORMAT_OPTIONS_TAB_INDEX = 14;
		public static readonly int FULLY_QUALIFIED_NAMES_SIZE_X = 184;
		public static readonly int FULLY_QUALIFIED_NAMES_SIZE_Y = 13;
		public static readonly int FULLY_QUALIFIED_NAMES_LOCATION_X = 208;
		public static readonly int FULLY_QUALIFIED_NAMES_LOCATION_Y = 30;
		public static readonly int FULLY_QUALIFIED_NAMES_TAB_INDEX = 16;
		public static readonly int QUOTED_IDENTIFIERS_SIZE_X = 184;
		public static readonly int QUOTED_IDENTIFIERS_SIZE_Y = 13;
		public static readonly int QUOTED_IDENTIFIERS_LOCATION_X = 208;
		public static readonly int QUOTED_IDENTIFIERS_LOCATION_Y = 54;
		public static readonly int QUOTED_IDENTIFIERS_TAB_INDEX = 18;
		public static readonly int BOTTOM_INSTRUCTIONS_SIZE_X = 409;
		public static readonly int BOTTOM_INSTRUCTIONS_SIZE_Y = 26;
		public static readonly int BOTTOM_INSTRUCTIONS_LOCATION_X = 0;
		public static readonly int BOTTOM_INSTRUCTIONS_LOCATION_Y = 204;
		/// <summary>
		/// Largest tab index, so keyboard focus reaches the bottom label last in the sequence.
		/// </summary>
		public static readonly int BOTTOM_INSTRUCTIONS_TAB_INDEX = 20;
	}

      /**
       * Constructs a DBSelectOptionsPage Gui on the passed in control
       * 
       * @param control the control in which to add the UI controls.
       */
      public SelectOptions(Control control) {
        // Stays null until show runs; PreviousPage checks for this null case.
        m_interactor = null;

        // Every control is created before any property is set, so the layout code below can
        // configure them in any order.
        m_instructions = new System.Windows.Forms.Label();
        m_indexes = new System.Windows.Forms.CheckBox();
        m_triggers = new System.Windows.Forms.CheckBox();
        m_comments = new System.Windows.Forms.CheckBox();
        m_storedProcedures = new System.Windows.Forms.CheckBox();
        m_views = new System.Windows.Forms.CheckBox();
        m_DDLFormatOptionsLabel = new System.Windows.Forms.Label();
        m_fullyQualifiedNamesCheckBox = new System.Windows.Forms.CheckBox();
        m_quotedIdentifiersCheckBox = new System.Windows.Forms.CheckBox();
        m_bottomInstructions = new System.Windows.Forms.Label();
        
        // Fetched once and reused for every position, size and text lookup below.
        ResourceLoader rs = GUIResources.queryGUIResources().queryResourceLoader();

        // Each coordinate is queried from the resource loader by key, with the matching
        // ControlPropertyConsts_Fields number passed as the second argument.
        m_instructions.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INSTR_LOCATION_X,ControlPropertyConsts_Fields.INSTRUCTIONS_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INSTR_LOCATION_Y,ControlPropertyConsts_Fields.INSTRUCTIONS_LOCATION_Y));
        m_instructions.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INSTR_SIZE_X,ControlPropertyConsts_Fields.INSTRUCTIONS_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INSTR_SIZE_Y,ControlPropertyConsts_Fields.INSTRUCTIONS_SIZE_Y));
        m_instructions.TabIndex = ControlPropertyConsts_Fields.INSTRUCTIONS_TAB_INDEX;
        // Labels are taken out of the tab sequence even though they carry a TabIndex, so tabbing
        // moves only between the check boxes.
        m_instructions.TabStop = false;
        m_instructions.Text = rs.queryString(LocalizedResourcesConsts_Fields.ADDITIONAL_ELEMENTS_LABEL_TEXT);
        // Every control starts hidden; only show makes them visible, and hide hides them again.
        m_instructions.Visible = false;
        // Indexes is the second row of the left column (y 54), under comments at y 30.
        m_indexes.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INDEXES_LOCATION_X,ControlPropertyConsts_Fields.INDEXES_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INDEXES_LOCATION_Y,ControlPropertyConsts_Fields.INDEXES_LOCATION_Y));
        m_indexes.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INDEXES_SIZE_X,ControlPropertyConsts_Fields.INDEXES_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_INDEXES_SIZE_Y,ControlPropertyConsts_Fields.INDEXES_SIZE_Y));
        m_indexes.TabIndex = ControlPropertyConsts_Fields.INDEXES_TAB_INDEX;
        m_indexes.Text = rs.queryString(LocalizedResourcesConsts_Fields.INDEXES_CHECKBOX_TEXT);
        m_indexes.Visible = false;
        m_triggers.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_TRIGGERS_LOCATION_X,ControlPropertyConsts_Fields.TRIGGERS_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_TRIGGERS_LOCATION_Y,ControlPropertyConsts_Fields.TRIGGERS_LOCATION_Y));
        m_triggers.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_TRIGGERS_SIZE_X,ControlPropertyConsts_Fields.TRIGGERS_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_TRIGGERS_SIZE_Y,ControlPropertyConsts_Fields.TRIGGERS_SIZE_Y));
        m_triggers.TabIndex = ControlPropertyConsts_Fields.TRIGGERS_TAB_INDEX;
        m_triggers.Text = rs.queryString(LocalizedResourcesConsts_Fields.TRIGGERS_CHECKBOX_TEXT);
        m_triggers.Visible = false;
        m_comments.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_COMMENTS_LOCATION_X,ControlPropertyConsts_Fields.COMMENTS_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_COMMENTS_LOCATION_Y,ControlPropertyConsts_Fields.COMMENTS_LOCATION_Y));
        m_comments.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_COMMENTS_SIZE_X,ControlPropertyConsts_Fields.COMMENTS_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_COMMENTS_SIZE_Y,ControlPropertyConsts_Fields.COMMENTS_SIZE_Y));
        m_comments.TabIndex = ControlPropertyConsts_Fields.COMMENTS_TAB_INDEX;
        m_comments.Text = rs.queryString(LocalizedResourcesConsts_Fields.COMMENTS_CHECKBOX_TEXT);
        m_comments.Visible = false;
        // Stored procedures and views fill the last two rows of the left column, at y 102 and y
        // 126.
        m_storedProcedures.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_PROCS_LOCATION_X,ControlPropertyConsts_Fields.STORED_PROCEDURES_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_PROCS_LOCATION_Y,ControlPropertyConsts_Fields.STORED_PROCEDURES_LOCATION_Y));
        m_storedProcedures.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_PROCS_SIZE_X,ControlPropertyConsts_Fields.STORED_PROCEDURES_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_PROCS_SIZE_Y,ControlPropertyConsts_Fields.STORED_PROCEDURES_SIZE_Y));
        m_storedProcedures.TabIndex = ControlPropertyConsts_Fields.STORED_PROCEDURES_TAB_INDEX;
        m_storedProcedures.Text =rs.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURES_CHECKBOX_TEXT);
        m_storedProcedures.Visible = false;
        m_views.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_VIEWS_LOCATION_X,ControlPropertyConsts_Fields.VIEWS_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_VIEWS_LOCATION_Y,ControlPropertyConsts_Fields.VIEWS_LOCATION_Y));
        m_views.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_VIEWS_SIZE_X,ControlPropertyConsts_Fields.VIEWS_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_VIEWS_SIZE_Y,ControlPropertyConsts_Fields.VIEWS_SIZE_Y));
        m_views.TabIndex = ControlPropertyConsts_Fields.VIEWS_TAB_INDEX;
        m_views.Text = rs.queryString(LocalizedResourcesConsts_Fields.VIEWS_CHECKBOX_TEXT);
        m_views.Visible = false;
        // Heads the right column; it uses the DDL generation options label text.
        m_DDLFormatOptionsLabel.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_DDL_LOCATION_X,ControlPropertyConsts_Fields.DDL_FORMAT_OPTIONS_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_DDL_LOCATION_Y,ControlPropertyConsts_Fields.DDL_FORMAT_OPTIONS_LOCATION_Y));
        m_DDLFormatOptionsLabel.Size=new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_DDL_SIZE_X,ControlPropertyConsts_Fields.DDL_FORMAT_OPTIONS_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_DDL_SIZE_Y,ControlPropertyConsts_Fields.DDL_FORMAT_OPTIONS_SIZE_Y));
        m_DDLFormatOptionsLabel.TabIndex = ControlPropertyConsts_Fields.DDL_FORMAT_OPTIONS_TAB_INDEX;
        m_DDLFormatOptionsLabel.TabStop = false;
        m_DDLFormatOptionsLabel.Text= rs.queryString(LocalizedResourcesConsts_Fields.DDL_GENERATION_OPTIONS_LABEL_TEXT);
        m_DDLFormatOptionsLabel.Visible = false;
        m_fullyQualifiedNamesCheckBox.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_NAMES_LOCATION_X,ControlPropertyConsts_Fields.FULLY_QUALIFIED_NAMES_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_NAMES_LOCATION_Y,ControlPropertyConsts_Fields.FULLY_QUALIFIED_NAMES_LOCATION_Y));
        m_fullyQualifiedNamesCheckBox.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_NAMES_SIZE_X,ControlPropertyConsts_Fields.FULLY_QUALIFIED_NAMES_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_NAMES_SIZE_Y,ControlPropertyConsts_Fields.FULLY_QUALIFIED_NAMES_SIZE_Y));
        m_fullyQualifiedNamesCheckBox.TabIndex = ControlPropertyConsts_Fields.FULLY_QUALIFIED_NAMES_TAB_INDEX;
        m_fullyQualifiedNamesCheckBox.Text = rs.queryString(LocalizedResourcesConsts_Fields.FULLY_QUALIFIED_NAMES_CHECKBOX_TEXT);
        m_fullyQualifiedNamesCheckBox.Visible = false;
        // Only the two format check boxes get an explicit initial state here; show overwrites
        // every check state from the interaction anyway.
        m_fullyQualifiedNamesCheckBox.Checked = false;
        m_quotedIdentifiersCheckBox.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_IDENT_LOCATION_X,ControlPropertyConsts_Fields.QUOTED_IDENTIFIERS_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_IDENT_LOCATION_Y,ControlPropertyConsts_Fields.QUOTED_IDENTIFIERS_LOCATION_Y));
        m_quotedIdentifiersCheckBox.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_IDENT_SIZE_X,ControlPropertyConsts_Fields.QUOTED_IDENTIFIERS_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_IDENT_SIZE_Y,ControlPropertyConsts_Fields.QUOTED_IDENTIFIERS_SIZE_Y));
        m_quotedIdentifiersCheckBox.TabIndex = ControlPropertyConsts_Fields.QUOTED_IDENTIFIERS_TAB_INDEX;
        m_quotedIdentifiersCheckBox.Text = rs.queryString(LocalizedResourcesConsts_Fields.QUOTED_IDENTIFIERS_CHECKBOX_TEXT);
        m_quotedIdentifiersCheckBox.Visible = false;
        m_quotedIdentifiersCheckBox.Checked = false;
        // Spans the full page width (409) below both columns.
        m_bottomInstructions.Location = new System.Drawing.Point(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_BOT_INSTR_LOCATION_X,ControlPropertyConsts_Fields.BOTTOM_INSTRUCTIONS_LOCATION_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_BOT_INSTR_LOCATION_Y,ControlPropertyConsts_Fields.BOTTOM_INSTRUCTIONS_LOCATION_Y));
        m_bottomInstructions.Size = new System.Drawing.Size(rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_BOT_INSTR_SIZE_X,ControlPropertyConsts_Fields.BOTTOM_INSTRUCTIONS_SIZE_X), rs.queryInteger(LocalizedResourcesConsts_Fields.DB_COMPWIZ_SEL_OPT_BOT_INSTR_SIZE_Y,ControlPropertyConsts_Fields.BOTTOM_INSTRUCTIONS_SIZE_Y));
        m_bottomInstructions.TabIndex = ControlPropertyConsts_Fields.BOTTOM_INSTRUCTIONS_TAB_INDEX;
        m_bottomInstructions.TabStop = false;
        m_bottomInstructions.Text = rs.queryString(LocalizedResourcesConsts_Fields.DB_COMPARE_SELECT_OPTIONS_PAGE_INSTRUCTIONS);
        m_bottomInstructions.Visible = false;

        // The add order differs from the tab order; keyboard order comes from the TabIndex values
        // set above.
        control.Controls.Add(m_instructions);
        control.Controls.Add(m_comments);
        control.Controls.Add(m_indexes);
        control.Controls.Add(m_triggers);
        control.Controls.Add(m_storedProcedures);
        control.Controls.Add(m_views);        
        control.Controls.Add(m_DDLFormatOptionsLabel);
        control.Controls.Add(m_fullyQualifiedNamesCheckBox);
        control.Controls.Add(m_quotedIdentifiersCheckBox);
        control.Controls.Add(m_bottomInstructions);

      }//constructor

      
      /**
      * Shows the page and loads the current comparison options
      */
      public virtual bool show(IWizardInteraction interactor) {
        // A null interactor passes the cast but then fails at the first Target access below. An
        // object of another type makes the cast throw.
        m_interactor = (ICompareAndSyncDMAndDatabaseWizardInteraction)interactor;

        // Revealed before the capability checks, so the focus changes below act on visible
        // controls.
        m_instructions.Visible = true;
        m_indexes.Visible = true;
        m_triggers.Visible = true;
        m_comments.Visible = true;
        m_storedProcedures.Visible = true;
        m_views.Visible = true;
        m_DDLFormatOptionsLabel.Visible = true;
        m_fullyQualifiedNamesCheckBox.Visible = true;
        m_quotedIdentifiersCheckBox.Visible = true;
        m_bottomInstructions.Visible = true;

        // Each element check box is enabled only if the target reports support for that element
        // kind. Each supported box is also made the form's active control. These checks run in the
        // order views, stored procedures, triggers, indexes, comments, so the last supported one
        // keeps focus. For example, with comment support that is always comments.
        if (m_interactor.Target.querySupportsViews())
        {
          m_views.Enabled = true;
          ((ContainerControl)m_views.FindForm()).ActiveControl=m_views;
        }
        else
        {
          m_views.Enabled = false;
        }
        // Loaded whether or not the box is enabled, so a disabled box can still show a checked
        // value, and hide writes that value back unchanged.
        m_views.Checked = m_interactor.CompareViews;

        if (m_interactor.Target.querySupportsStoredProcedures()) {
          m_storedProcedures.Enabled = true;
          ((ContainerControl)m_storedProcedures.FindForm()).ActiveControl=m_storedProcedures;
        } else {
          m_storedProcedures.Enabled = false;
        }
        m_storedProcedures.Checked = m_interactor.CompareStoredProcedures;

        if (m_interactor.Target.querySupportTriggers()) {
          m_triggers.Enabled = true;
          ((ContainerControl)m_triggers.FindForm()).ActiveControl=m_triggers;
        } else {
          m_triggers.Enabled = false;
        }
        m_triggers.Checked = m_interactor.CompareTriggers;

        if (m_interactor.Target.querySupportIndices()) {
          m_indexes.Enabled = true;
          ((ContainerControl)m_indexes.FindForm()).ActiveControl=m_indexes;
        } else {
          m_indexes.Enabled = false;
        }

        // Set after the enable step, as for the other element boxes; the enable state does not
        // affect which value is loaded.
        m_indexes.Checked = m_interactor.CompareIndexes;

        if (m_interactor.Target.querySupportComments()) {
          m_comments.Enabled = true;
          ((ContainerControl)m_comments.FindForm()).ActiveControl=m_comments;
        } else {
          m_comments.Enabled = false;
        }
        m_comments.Checked = m_interactor.CompareComments;

        // The two format options are not gated by any target capability; they are always enabled
        // and loaded straight from the interaction.
        m_fullyQualifiedNamesCheckBox.Checked=m_interactor.FullyQualifiedNames;
        m_quotedIdentifiersCheckBox.Checked=m_interactor.QuotedIdentifiers;

        // Always true; no branch here rejects showing the page.
        return (true);   
      }//show

      /// <summary>
      /// Writes into the interactor passed in, not into m_interactor, so the values go to whichever
      /// interaction the caller supplies. With a null interactor nothing is saved, but the controls
      /// are still hidden.
      /// </summary>
      public virtual void hide(IWizardInteraction interactor) {
        if (interactor != null) {
          ICompareAndSyncDMAndDatabaseWizardInteraction i = (ICompareAndSyncDMAndDatabaseWizardInteraction)interactor;    
          // Every check box state is copied, enabled or not, so values for unsupported element
          // kinds pass through unchanged from what show loaded.
          i.CompareIndexes = m_indexes.Checked;
          i.CompareTriggers = m_triggers.Checked;
          i.CompareStoredProcedures = m_storedProcedures.Checked;
          i.CompareViews = m_views.Checked;
          i.CompareComments = m_comments.Checked;
          i.QuotedIdentifiers=m_quotedIdentifiersCheckBox.Checked;
          i.FullyQualifiedNames=m_fullyQualifiedNamesCheckBox.Checked;
        }// if

        // Hiding runs after the save, so it happens even when no interaction was given.
        m_instructions.Visible = false;
        m_indexes.Visible = false;
        m_triggers.Visible = false;
        m_comments.Visible = false;
        m_storedProcedures.Visible = false;
        m_views.Visible = false;
        m_DDLFormatOptionsLabel.Visible = false;
        m_fullyQualifiedNamesCheckBox.Visible = false;
        m_quotedIdentifiersCheckBox.Visible = false;
        m_bottomInstructions.Visible = false;

      }//hide

      /// <summary>
      /// Back is allowed; PreviousPage gives the target page index.
      /// </summary>
      public virtual bool querySupportsBackButton() {
        return (true);
      }//querySupportsBackButton

      public virtual bool querySupportsCancelButton() {
        return (true);
      }//querySupportsCancelButton

      /// <summary>
      /// False, so the page relies on the fixed sizes and positions set in the constructor.
      /// </summary>
      public virtual bool querySupportsResizing() {
        return (false);
      }//querySupportsResizing

      /// <summary>
      /// Always true without looking at the interactor, so this page never blocks leaving it; any
      /// option combination, including all boxes cleared, is accepted.
      /// </summary>
      public virtual bool validateData(IWizardInteraction interactor) {
        return (true);
      }//validateData

      /// <summary>
      /// Only drops the interaction reference; the controls remain owned by the host control they
      /// were added to.
      /// </summary>
      ~SelectOptions() {
        m_interactor = null;
      }//finalizer

      // controls
      private System.Windows.Forms.Label m_instructions;
      /// <summary>
      /// The five element check boxes map one to one onto the interaction's Compare properties in
      /// show and hide.
      /// </summary>
      private System.Windows.Forms.CheckBox m_indexes;
      private System.Windows.Forms.CheckBox m_triggers;
      private System.Windows.Forms.CheckBox m_comments;
      private System.Windows.Forms.CheckBox m_storedProcedures;
      private System.Windows.Forms.CheckBox m_views;
      private System.Windows.Forms.Label m_DDLFormatOptionsLabel;
      /// <summary>
      /// The two format check boxes map onto FullyQualifiedNames and QuotedIdentifiers in show and
      /// hide.
      /// </summary>
      private System.Windows.Forms.CheckBox m_fullyQualifiedNamesCheckBox;
      private System.Windows.Forms.CheckBox m_quotedIdentifiersCheckBox;
      private System.Windows.Forms.Label m_bottomInstructions;
      // regular variables
      private ICompareAndSyncDMAndDatabaseWizardInteraction m_interactor;
      
    }//class

  }//namespace
