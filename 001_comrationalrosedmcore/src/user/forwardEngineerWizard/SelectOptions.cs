/*
 * Builds one page of a forward-engineer wizard: a caption label and eleven checkboxes placed on a
 * host control handed to the constructor, each checkbox standing for one Generate flag of
 * IForwardEngWizardInteraction. The constructor creates every control, sets its position, size and
 * caption through the resource loader, and adds it to the host while it stays hidden. show makes
 * the controls visible and enables each box only when the interaction's target reports support for
 * that option. It then loads every box's Checked state from the interaction. hide copies the boxes
 * back into the interaction, but only for supported options, and then hides everything, so each
 * visit to the page is a show followed by a hide.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.forwardEngineerWizard
{
   /// <summary>
   /// WizardPage control 2 for the Forward Engineer Wizard.
   /// </summary>
   public class SelectOptions : IWizardPage
   {
      /// <summary>
      /// Caption above the options; it is never a tab stop and, like every control on this page,
      /// stays hidden until show runs.
      /// </summary>
      private System.Windows.Forms.Label        m_label;
      /// <summary>
      /// Each checkbox pairs with one Generate property of the interaction and one support query of
      /// its target: show reads the property into Checked and hide writes Checked back. Adding or
      /// renaming an option therefore means changing the field, its constructor block, its
      /// constants, and its lines in both show and hide together.
      /// </summary>
      private System.Windows.Forms.CheckBox     m_dropStatementsCheckBox;
      private System.Windows.Forms.CheckBox     m_tablesCheckBox;
      private System.Windows.Forms.CheckBox     m_indexesCheckBox;
      private System.Windows.Forms.CheckBox     m_triggersCheckBox;
      private System.Windows.Forms.CheckBox     m_tablespacesCheckBox;
      private System.Windows.Forms.CheckBox     m_fullyQualifiedNamesCheckBox;
      private System.Windows.Forms.CheckBox     m_commentsCheckBox;
      private System.Windows.Forms.CheckBox     m_storedProceduresCheckBox;
      private System.Windows.Forms.CheckBox     m_viewsCheckBox;
      // Quoted identifiers option.
      private System.Windows.Forms.CheckBox     m_quotedIdentifiersCheckBox;
      //added for 11.1 Cons From Other Schemas
      private System.Windows.Forms.CheckBox     m_consFromOtherSchemasCheckBox;
    
      #region Properties

      /// <summary>
      /// Looked up through queryGUIResources on every read rather than cached, so the text is
      /// whatever the resource loader returns at the moment of the call.
      /// </summary>
      public virtual string HeaderTitle
      {
         get
         {
            return GUIResources.queryGUIResources().queryResourceLoader().queryString(
               LocalizedResourcesConsts_Fields.FE_SELECT_OPTIONS_PAGE_HEADER_TITLE );
         }
      }

      /// <summary>
      /// Same lookup pattern as HeaderTitle, using the subtitle key.
      /// </summary>
      public virtual string HeaderSubtitle
      {
         get
         {
            return GUIResources.queryGUIResources().queryResourceLoader().queryString(
               LocalizedResourcesConsts_Fields.FE_SELECT_OPTIONS_PAGE_HEADER_SUBTITLE );
         }
      }

      /// <summary>
      /// Fixed page index; it does not depend on which options are checked or which the target
      /// supports.
      /// </summary>
      public virtual int NextPage
      {
         get
         {
            return 2;
         }
      }

      /// <summary>
      /// Also a constant; the page never chooses a different predecessor based on its state.
      /// </summary>
      public virtual int PreviousPage
      {
         get
         {
            return -1;
         }
      }

      /// <summary>
      /// Constant false; no option on this page changes it.
      /// </summary>
      public virtual bool AutoForward
      {
         get
         {
            return false;
         }
      }
      #endregion

      /// <summary>
      /// Built-in layout numbers in pixels, each paired with a resource key in the constructor. The
      /// boxes form two columns: x = 13 holds comments, tables, indexes, stored procedures, views
      /// and cons-from-other-schemas at y = 30, 54, 78, 102, 126 and 150. x = 208 holds triggers,
      /// tablespaces, fully qualified names, quoted identifiers and drop statements at y = 27, 52,
      /// 77, 102 and 127, so rows step down by about 24 to 25 pixels.
      /// </summary>
      private struct ControlPropertyConsts
      {
         /// <summary>
         /// The label starts at (8, 8) and is 409 wide, so it reaches x = 417 and spans both
         /// columns; the right column ends at 208 + 184 = 392.
         /// </summary>
         public static readonly int LABEL_SIZE_X = 409;
         public static readonly int LABEL_SIZE_Y = 13;
         public static readonly int LABEL_LOCATION_X = 8;
         public static readonly int LABEL_LOCATION_Y = 8;
         public static readonly int LABEL_TAB_INDEX = 1;

         /// <summary>
         /// Every checkbox is 184 by 13 except cons-from-other-schemas, which is 190 wide. The
         /// constructor never uses these numbers directly: each is passed with a resource key to
         /// queryInteger, and the integer that call returns is what sets the control.
         /// </summary>
         public static readonly int DROP_STATEMENTS_SIZE_X = 184;
         public static readonly int DROP_STATEMENTS_SIZE_Y = 13;
         public static readonly int DROP_STATEMENTS_LOCATION_X = 208;
         public static readonly int DROP_STATEMENTS_LOCATION_Y = 127;
         public static readonly int DROP_STATEMENTS_TAB_INDEX = 16;

         public static readonly int TABLES_SIZE_X = 184;
         public static readonly int TABLES_SIZE_Y = 13;
         public static readonly int TABLES_LOCATION_X = 13;
         public static readonly int TABLES_LOCATION_Y = 54;
         public static readonly int TABLES_TAB_INDEX = 4;

         public static readonly int INDEXES_SIZE_X = 184;
         public static readonly int INDEXES_SIZE_Y = 13;
         public static readonly int INDEXES_LOCATION_X = 13;
         public static readonly int INDEXES_LOCATION_Y = 78;
         public static readonly int INDEXES_TAB_INDEX = 6;

         public static readonly int TRIGGERS_SIZE_X = 184;
         public static readonly int TRIGGERS_SIZE_Y = 13;
         public static readonly int TRIGGERS_LOCATION_X = 208;
         public static readonly int TRIGGERS_LOCATION_Y = 27;
         public static readonly int TRIGGERS_TAB_INDEX = 8;

         public static readonly int TABLESPACES_SIZE_X = 184;
         public static readonly int TABLESPACES_SIZE_Y = 13;
         public static readonly int TABLESPACES_LOCATION_X = 208;
         public static readonly int TABLESPACES_LOCATION_Y = 52;
         public static readonly int TABLESPACES_TAB_INDEX = 10;

         public static readonly int FULLY_QUALIFIED_NAMES_SIZE_X = 184;
         public static readonly int FULLY_QUALIFIED_NAMES_SIZE_Y = 13;
         public static readonly int FULLY_QUALIFIED_NAMES_LOCATION_X = 208;
         public static readonly int FULLY_QUALIFIED_NAMES_LOCATION_Y = 77;
         public static readonly int FULLY_QUALIFIED_NAMES_TAB_INDEX = 12;

         public static readonly int COMMENTS_SIZE_X = 184;
         public static readonly int COMMENTS_SIZE_Y = 13;
         public static readonly int COMMENTS_LOCATION_X = 13;
         public static readonly int COMMENTS_LOCATION_Y = 30;
         public static readonly int COMMENTS_TAB_INDEX = 2;

         public static readonly int STORED_PROCEDURES_SIZE_X = 184;
         public static readonly int STORED_PROCEDURES_SIZE_Y = 13;
         public static readonly int STORED_PROCEDURES_LOCATION_X = 13;
         public static readonly int STORED_PROCEDURES_LOCATION_Y = 102;
         public static readonly int STORED_PROCEDURES_TAB_INDEX = 8;

         public static readonly int VIEWS_SIZE_X = 184;
         public static readonly int VIEWS_SIZE_Y = 13;
         public static readonly int VIEWS_LOCATION_X = 13;
         public static readonly int VIEWS_LOCATION_Y = 126;
         public static readonly int VIEWS_TAB_INDEX = 10;

         public static readonly int QUOTED_IDENTIFIERS_SIZE_X = 184;
         public static readonly int QUOTED_IDENTIFIERS_SIZE_Y = 13;
         public static readonly int QUOTED_IDENTIFIERS_LOCATION_X = 208;
         public static readonly int QUOTED_IDENTIFIERS_LOCATION_Y = 102;
         public static readonly int QUOTED_IDENTIFIERS_TAB_INDEX = 14;
      
         //added for 11.1 Cons From other Schemas
         public static readonly int CONS_FROM_OTHER_SCHEMAS_SIZE_X = 190;
         public static readonly int CONS_FROM_OTHER_SCHEMAS_SIZE_Y = 13;
         public static readonly int CONS_FROM_OTHER_SCHEMAS_LOCATION_X = 13;
         /// <summary>
         /// Placed at the foot of the left column, one row step (24) below views at y = 126.
         /// </summary>
         public static readonly int CONS_FROM_OTHER_SCHEMAS_LOCATION_Y = 150;
         public static readonly int CONS_FROM_OTHER_SCHEMAS_TAB_INDEX = 16;
      
      }



      #region Constructors 

      /// <summary>
      /// Constructor.
      /// </summary>
      public SelectOptions( Control control )
      {
         // All twelve controls are created before any of them is configured, and none is attached
         // to the host until the end of the constructor.
         m_label                     = new System.Windows.Forms.Label();
         m_dropStatementsCheckBox    = new System.Windows.Forms.CheckBox();
         m_tablesCheckBox            = new System.Windows.Forms.CheckBox();
         m_indexesCheckBox           = new System.Windows.Forms.CheckBox();
         m_triggersCheckBox          = new System.Windows.Forms.CheckBox();
         m_tablespacesCheckBox       = new System.Windows.Forms.CheckBox();
         m_fullyQualifiedNamesCheckBox  = new System.Windows.Forms.CheckBox();
         m_commentsCheckBox          = new System.Windows.Forms.CheckBox();
         m_storedProceduresCheckBox  = new System.Windows.Forms.CheckBox();
         m_viewsCheckBox             = new System.Windows.Forms.CheckBox();
         // Quoted identifiers option.
         m_quotedIdentifiersCheckBox            = new System.Windows.Forms.CheckBox();
         //added for 11.1 Cons From Other Schemas
         m_consFromOtherSchemasCheckBox            = new System.Windows.Forms.CheckBox();
      
         // Fetched once and reused for every position, size and caption below, rather than going
         // through queryGUIResources for each value as the header properties do.
         ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();


         // Label.
         m_label.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger(
            LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_LABEL_LOC_X, 
            ControlPropertyConsts.LABEL_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_LABEL_LOC_Y, 
               ControlPropertyConsts.LABEL_LOCATION_Y ) );
         m_label.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_LABEL_SIZE_X, 
               ControlPropertyConsts.LABEL_SIZE_X ), 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_LABEL_SIZE_Y, 
               ControlPropertyConsts.LABEL_SIZE_Y ) );
         // TabStop false keeps the label out of keyboard navigation even though it has a TabIndex.
         m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
         m_label.TabStop = false;
         // The caption comes from a resource string, like every checkbox caption below.
         m_label.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.GENERATE_NO_MNEMONIC_LABEL_TEXT );
         m_label.Visible = false;
      
         
         // m_dropStatementsCheckBox.
         m_dropStatementsCheckBox.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_STMT_LOC_X, 
               ControlPropertyConsts.DROP_STATEMENTS_LOCATION_X ), 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_STMT_LOC_Y, 
               ControlPropertyConsts.DROP_STATEMENTS_LOCATION_Y ) );
         m_dropStatementsCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_STMT_SIZE_X,
               ControlPropertyConsts.DROP_STATEMENTS_SIZE_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_STMT_SIZE_Y,
               ControlPropertyConsts.DROP_STATEMENTS_SIZE_Y ) );
         // TabIndex is taken straight from the constants, unlike location and size, so the
         // resources cannot change the keyboard order.
         m_dropStatementsCheckBox.TabIndex = ControlPropertyConsts.DROP_STATEMENTS_TAB_INDEX;
         m_dropStatementsCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.DROP_STATEMENTS_CHECKBOX_TEXT );
         // Checked is never set in this block, so the box starts at the CheckBox default of
         // unchecked.
         m_dropStatementsCheckBox.Visible = false;


         // m_tablesCheckBox.
         m_tablesCheckBox.Location = new System.Drawing.Point(  
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TABL_LOC_X, 
               ControlPropertyConsts.TABLES_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TABL_LOC_Y,
               ControlPropertyConsts.TABLES_LOCATION_Y ) );
         m_tablesCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TABL_SIZE_X,
               ControlPropertyConsts.TABLES_SIZE_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TABL_SIZE_Y,
               ControlPropertyConsts.TABLES_SIZE_Y ) );
         m_tablesCheckBox.TabIndex = ControlPropertyConsts.TABLES_TAB_INDEX;
         m_tablesCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.TABLES_CHECKBOX_TEXT );
         m_tablesCheckBox.Visible = false;
         // Constructor Checked values are only initial states. show overwrites every box's Checked
         // from the interaction, so these values hold only until the first show and never reach
         // the interaction unless a user visit saves them.
         m_tablesCheckBox.Checked = true;

         // m_indexesCheckBox.
         m_indexesCheckBox.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_INDX_LOC_X, 
               ControlPropertyConsts.INDEXES_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_INDX_LOC_Y,
               ControlPropertyConsts.INDEXES_LOCATION_Y ) );
         m_indexesCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_INDX_SIZE_X,
               ControlPropertyConsts.INDEXES_SIZE_X ), 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_INDX_SIZE_Y, 
               ControlPropertyConsts.INDEXES_SIZE_Y ) );
         m_indexesCheckBox.TabIndex = ControlPropertyConsts.INDEXES_TAB_INDEX;
         m_indexesCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.INDEXES_CHECKBOX_TEXT );
         m_indexesCheckBox.Visible = false;
         m_indexesCheckBox.Checked = true;


         // m_triggersCheckBox.
         m_triggersCheckBox.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TRIG_LOC_X,
               ControlPropertyConsts.TRIGGERS_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TRIG_LOC_Y, 
               ControlPropertyConsts.TRIGGERS_LOCATION_Y ) );
         m_triggersCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger( LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TRIG_SIZE_X,
               ControlPropertyConsts.TRIGGERS_SIZE_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_TRIG_SIZE_Y,
               ControlPropertyConsts.TRIGGERS_SIZE_Y ) );
         m_triggersCheckBox.TabIndex = ControlPropertyConsts.TRIGGERS_TAB_INDEX;
         m_triggersCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.TRIGGERS_CHECKBOX_TEXT_2 );
         m_triggersCheckBox.Visible = false;
         m_triggersCheckBox.Checked = true;

      
         // m_tablespacesCheckBox.
         m_tablespacesCheckBox.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_SPAC_LOC_X,
               ControlPropertyConsts.TABLESPACES_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_SPAC_LOC_Y,
               ControlPropertyConsts.TABLESPACES_LOCATION_Y ) );
         m_tablespacesCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_SPAC_SIZE_X, 
               ControlPropertyConsts.TABLESPACES_SIZE_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_SPAC_SIZE_Y,
               ControlPropertyConsts.TABLESPACES_SIZE_Y ) );
         m_tablespacesCheckBox.TabIndex = ControlPropertyConsts.TABLESPACES_TAB_INDEX;
         m_tablespacesCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.TABLESPACES_CHECKBOX_TEXT );
         m_tablespacesCheckBox.Visible = false;
         // Starts cleared explicitly. Drop statements (left at the default), fully qualified names
         // and cons-from-other-schemas also start cleared; every other box starts checked.
         m_tablespacesCheckBox.Checked = false;


         // m_fullyQualifiedNamesCheckBox.
         m_fullyQualifiedNamesCheckBox.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_NAME_LOC_X,
               ControlPropertyConsts.FULLY_QUALIFIED_NAMES_LOCATION_X ), 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_NAME_LOC_Y, 
               ControlPropertyConsts.FULLY_QUALIFIED_NAMES_LOCATION_Y ) );
         m_fullyQualifiedNamesCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_NAME_SIZE_X, 
               ControlPropertyConsts.FULLY_QUALIFIED_NAMES_SIZE_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_NAME_SIZE_Y,
               ControlPropertyConsts.FULLY_QUALIFIED_NAMES_SIZE_Y ) );
         m_fullyQualifiedNamesCheckBox.TabIndex = ControlPropertyConsts.FULLY_QUALIFIED_NAMES_TAB_INDEX;
         m_fullyQualifiedNamesCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.FULLY_QUALIFIED_NAMES_CHECKBOX_TEXT );
         m_fullyQualifiedNamesCheckBox.Visible = false;
         m_fullyQualifiedNamesCheckBox.Checked = false;

      
         // m_commentsCheckBox.
         m_commentsCheckBox.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CMNT_LOC_X,
               ControlPropertyConsts.COMMENTS_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CMNT_LOC_Y,
               ControlPropertyConsts.COMMENTS_LOCATION_Y ) );
         m_commentsCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CMNT_SIZE_X,
               ControlPropertyConsts.COMMENTS_SIZE_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CMNT_SIZE_Y, 
               ControlPropertyConsts.COMMENTS_SIZE_Y ) );
         m_commentsCheckBox.TabIndex = ControlPropertyConsts.COMMENTS_TAB_INDEX;
         m_commentsCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.COMMENTS_CHECKBOX_TEXT );
         m_commentsCheckBox.Visible = false;
         m_commentsCheckBox.Checked = true;


         // m_storedProceduresCheckBox.
         m_storedProceduresCheckBox.Location = new System.Drawing.Point(
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_PROC_LOC_X, 
               ControlPropertyConsts.STORED_PROCEDURES_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_PROC_LOC_Y,
               ControlPropertyConsts.STORED_PROCEDURES_LOCATION_Y ) );
         m_storedProceduresCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_PROC_SIZE_X,
               ControlPropertyConsts.STORED_PROCEDURES_SIZE_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_PROC_SIZE_Y,
               ControlPropertyConsts.STORED_PROCEDURES_SIZE_Y ) );
         m_storedProceduresCheckBox.TabIndex = ControlPropertyConsts.STORED_PROCEDURES_TAB_INDEX;
         m_storedProceduresCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.STORED_PROCEDURES_CHECKBOX_TEXT );
         m_storedProceduresCheckBox.Visible = false;
         m_storedProceduresCheckBox.Checked = true;


         // m_viewsCheckBox.
         m_viewsCheckBox.Location = new System.Drawing.Point( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_VIEW_LOC_X,
               ControlPropertyConsts.VIEWS_LOCATION_X ), 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_VIEW_LOC_Y, 
               ControlPropertyConsts.VIEWS_LOCATION_Y ) );
         m_viewsCheckBox.Size = new System.Drawing.Size( 
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_VIEW_SIZE_X,
               ControlPropertyConsts.VIEWS_SIZE_X ), 
            resourceLoader.queryInteger(
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_VIEW_SIZE_Y, 
               ControlPropertyConsts.VIEWS_SIZE_Y ) );
         m_viewsCheckBox.TabIndex = ControlPropertyConsts.VIEWS_TAB_INDEX;
         m_viewsCheckBox.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.VIEWS_CHECKBOX_TEXT );
         m_viewsCheckBox.Visible = false;
         m_viewsCheckBox.Checked = true;

         // Quoted identifiers option.
         m_quotedIdentifiersCheckBox.Location = new System.Drawing.Point(
            resourceLoader.queryInteger( 
            LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_QUOTE_LOC_X,
            ControlPropertyConsts.QUOTED_IDENTIFIERS_LOCATION_X ),
            resourceLoader.queryInteger(  
            LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_QUOTE_LOC_Y,
            ControlPropertyConsts.QUOTED_IDENTIFIERS_LOCATION_Y ));
         m_quotedIdentifiersCheckBox.Size = new System.Drawing.Size(
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_QUOTE_SIZE_X,
               ControlPropertyConsts.QUOTED_IDENTIFIERS_SIZE_X ),
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_QUOTE_SIZE_Y,
               ControlPropertyConsts.QUOTED_IDENTIFIERS_SIZE_Y ));
         m_quotedIdentifiersCheckBox.TabIndex = ControlPropertyConsts.QUOTED_IDENTIFIERS_TAB_INDEX;
         m_quotedIdentifiersCheckBox.Text = 
            resourceLoader.queryString(LocalizedResourcesConsts_Fields.QUOTED_IDENTIFIERS_CHECKBOX_TEXT);
         m_quotedIdentifiersCheckBox.Visible = false;
         m_quotedIdentifiersCheckBox.Checked = true;

         //adding in Cons From Other Schemas option
         m_consFromOtherSchemasCheckBox.Location = new System.Drawing.Point(
            resourceLoader.queryInteger( 
            LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CONS_LOC_X,
            ControlPropertyConsts.CONS_FROM_OTHER_SCHEMAS_LOCATION_X ),
            resourceLoader.queryInteger(  
            LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CONS_LOC_Y,
            ControlPropertyConsts.CONS_FROM_OTHER_SCHEMAS_LOCATION_Y ));
         m_consFromOtherSchemasCheckBox.Size = new System.Drawing.Size(
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CONS_SIZE_X,
               ControlPropertyConsts.CONS_FROM_OTHER_SCHEMAS_SIZE_X ),
            resourceLoader.queryInteger( 
               LocalizedResourcesConsts_Fields.ENGRWZRD_SELECTOPT_CONS_SIZE_Y,
               ControlPropertyConsts.CONS_FROM_OTHER_SCHEMAS_SIZE_Y ));
         m_consFromOtherSchemasCheckBox.TabIndex = ControlPropertyConsts.CONS_FROM_OTHER_SCHEMAS_TAB_INDEX;
         m_consFromOtherSchemasCheckBox.Text = 
            resourceLoader.queryString(LocalizedResourcesConsts_Fields.CONS_FROM_OTHER_SCHEMAS_CHECKBOX_TEXT);
         // Like the other options, this one starts hidden here. It is
         // made visible in show() and hidden in hide() like the rest.
         m_consFromOtherSchemasCheckBox.Visible = false;
         // Starts cleared, like tablespaces and fully qualified names.
         m_consFromOtherSchemasCheckBox.Checked = false;


         // controls.
         control.Controls.Add( m_label );
         // Adding the controls to the host's Controls collection makes them children of that
         // control. This add order differs from the field order and does not set keyboard order,
         // which each TabIndex controls.
         control.Controls.Add( m_commentsCheckBox );
         control.Controls.Add( m_tablesCheckBox );
         control.Controls.Add( m_indexesCheckBox );
         control.Controls.Add( m_storedProceduresCheckBox );
         control.Controls.Add( m_viewsCheckBox );
         control.Controls.Add( m_triggersCheckBox );
         control.Controls.Add( m_tablespacesCheckBox );
         control.Controls.Add( m_fullyQualifiedNamesCheckBox );
         control.Controls.Add( m_quotedIdentifiersCheckBox );
         control.Controls.Add( m_dropStatementsCheckBox );
         //adding in m_consFromOtherSchemasCheckBox
         control.Controls.Add( m_consFromOtherSchemasCheckBox );
      }

      #endregion

      #region Interface methods 

      /// <summary>
      /// Requires a non-null interactor that is an IForwardEngWizardInteraction; the cast below
      /// throws InvalidCastException for any other type. The host control must also be on a form,
      /// because FindForm's result is used without a check. The method returns true on every path
      /// that completes.
      /// </summary>
      public virtual bool show( IWizardInteraction interactor )
      {
         IForwardEngWizardInteraction interaction = (IForwardEngWizardInteraction)interactor;
         // show and hide each ask the target for support separately. If the target's answers
         // change between the two calls, hide saves a different set of options than the set show
         // enabled.
         ITargetInteraction targetInteraction = ((IForwardEngWizardInteraction) interactor).getTarget();

         // Everything is made visible first, including options the target does not support; those
         // stay on screen but disabled.
         m_label.Visible = true;
         m_dropStatementsCheckBox.Visible = true;
         m_tablesCheckBox.Visible = true;
         m_indexesCheckBox.Visible = true;
         m_triggersCheckBox.Visible = true;
         m_tablespacesCheckBox.Visible = true;
         m_fullyQualifiedNamesCheckBox.Visible = true;
         m_commentsCheckBox.Visible = true;
         m_storedProceduresCheckBox.Visible = true;
         m_viewsCheckBox.Visible = true;
         m_quotedIdentifiersCheckBox.Visible=true;
         m_consFromOtherSchemasCheckBox.Visible = true;

         // Each supported option is enabled and then made the form's ActiveControl, so focus moves
         // from box to box and ends on the last supported one in this order: drop statements,
         // quoted identifiers, fully qualified names, tablespaces, triggers, views, stored
         // procedures, indexes, tables, comments, cons-from-other-schemas. For example, a target
         // that supports everything except the cons option leaves focus on comments. Reordering
         // these blocks changes which box receives focus.
         if (targetInteraction.querySupportDropStatements())
         {
            m_dropStatementsCheckBox.Enabled = true;
            m_dropStatementsCheckBox.FindForm().ActiveControl = m_dropStatementsCheckBox;
         }
         else
            m_dropStatementsCheckBox.Enabled = false;
        
         if (targetInteraction.querySupportQuotedIdentifiers())
         {
            m_quotedIdentifiersCheckBox.Enabled = true;
            m_quotedIdentifiersCheckBox.FindForm().ActiveControl = m_quotedIdentifiersCheckBox;
         }
         else
            m_quotedIdentifiersCheckBox.Enabled = false;

         if (targetInteraction.querySupportFullyQualifiedNames())
         {
            m_fullyQualifiedNamesCheckBox.Enabled = true;
            m_fullyQualifiedNamesCheckBox.FindForm().ActiveControl = m_fullyQualifiedNamesCheckBox;
         }
         else
            m_fullyQualifiedNamesCheckBox.Enabled = false;
        
         if (targetInteraction.querySupportTablespaces())
         {
            m_tablespacesCheckBox.Enabled = true;
            m_tablespacesCheckBox.FindForm().ActiveControl = m_tablespacesCheckBox;
         }
         else
            m_tablespacesCheckBox.Enabled = false;

         if (targetInteraction.querySupportTriggers())
         {
            m_triggersCheckBox.Enabled = true;
            m_triggersCheckBox.FindForm().ActiveControl = m_triggersCheckBox;
         }
         else
            m_triggersCheckBox.Enabled = false;

         if (targetInteraction.querySupportsViews())
         {
            m_viewsCheckBox.Enabled = true;
            m_viewsCheckBox.FindForm().ActiveControl = m_viewsCheckBox;
         }
         else
            m_viewsCheckBox.Enabled = false;

         if (targetInteraction.querySupportsStoredProcedures())
         {
            m_storedProceduresCheckBox.Enabled = true;
            m_storedProceduresCheckBox.FindForm().ActiveControl = m_storedProceduresCheckBox;
         }
         else
            m_storedProceduresCheckBox.Enabled = false;

         if (targetInteraction.querySupportIndices())
         {
            m_indexesCheckBox.Enabled = true;
            m_indexesCheckBox.FindForm().ActiveControl = m_indexesCheckBox;
         }
         else
            m_indexesCheckBox.Enabled = false;

         if (targetInteraction.querySupportTables())
         {
            m_tablesCheckBox.Enabled = true;
            m_tablesCheckBox.FindForm().ActiveControl = m_tablesCheckBox;
         }
         else
            m_tablesCheckBox.Enabled = false;

         if (targetInteraction.querySupportComments())
         {
            m_commentsCheckBox.Enabled = true;
            m_commentsCheckBox.FindForm().ActiveControl = m_commentsCheckBox;
         }
         else
            m_commentsCheckBox.Enabled = false;

         //Cons From Other Schemas 11.1
         if (targetInteraction.queryConsFromOtherSchemas())
         {
            m_consFromOtherSchemasCheckBox.Enabled = true;
            // This box is last in the sequence, so whenever the target supports it, it ends up as
            // the active control.
            m_consFromOtherSchemasCheckBox.FindForm().ActiveControl = m_consFromOtherSchemasCheckBox;
         }
         else
            m_consFromOtherSchemasCheckBox.Enabled = false;


         // Checked is loaded for every box, enabled or not, so a disabled box still shows the
         // interaction's stored value. These lines run after the enable and focus block and
         // replace the constructor's initial Checked values.
         m_dropStatementsCheckBox.Checked            = interaction.GenerateDropStatements;
         m_tablesCheckBox.Checked            = interaction.GenerateTables;
         m_indexesCheckBox.Checked           = interaction.GenerateIndexes;
         m_storedProceduresCheckBox.Checked  = interaction.GenerateStoredProcedures;
         m_viewsCheckBox.Checked             = interaction.GenerateViews;
         m_triggersCheckBox.Checked          = interaction.GenerateTriggers;
         m_tablespacesCheckBox.Checked       = interaction.GenerateTablespaces;
         m_fullyQualifiedNamesCheckBox.Checked  = interaction.GenerateFullyQualifiedNames;
         m_commentsCheckBox.Checked          = interaction.GenerateComments;
         m_quotedIdentifiersCheckBox.Checked = interaction.GenerateQuotedIdentifiers;
         m_consFromOtherSchemasCheckBox.Checked = interaction.GenerateConsFromOtherSchemas;

         // Always true; show has no code path that reports failure through its return value.
         return true;
      }

   
      /// <summary>
      /// Saves the state and then hides the page. A null interactor skips the save entirely and
      /// only hides the controls, so the interaction is left untouched.
      /// </summary>
      public virtual void hide( IWizardInteraction interactor )
      {
         if (interactor != null)
         {
            IForwardEngWizardInteraction interaction = (IForwardEngWizardInteraction)interactor;
            // The target is queried here rather than reused from show, because the page keeps no
            // reference to the interaction or the target between calls.
            ITargetInteraction targetInteraction = ((IForwardEngWizardInteraction) interactor).getTarget();

            // Only supported options are written back. For an unsupported option the interaction
            // keeps the value it already had. For example, if triggers are unsupported,
            // GenerateTriggers stays unchanged even though the disabled box displayed it.
            if (targetInteraction.querySupportDropStatements())
               interaction.GenerateDropStatements = 
                  m_dropStatementsCheckBox.Checked;
            if (targetInteraction.querySupportTables())
               interaction.GenerateTables = 
                  m_tablesCheckBox.Checked;
            if (targetInteraction.querySupportIndices())
               interaction.GenerateIndexes = 
                  m_indexesCheckBox.Checked;
            if (targetInteraction.querySupportsStoredProcedures())
               interaction.GenerateStoredProcedures = 
                  m_storedProceduresCheckBox.Checked;
            if (targetInteraction.querySupportsViews())
               interaction.GenerateViews = 
                  m_viewsCheckBox.Checked;
            if (targetInteraction.querySupportTriggers())
               interaction.GenerateTriggers = 
                  m_triggersCheckBox.Checked;
            if (targetInteraction.querySupportTablespaces())
               interaction.GenerateTablespaces = 
                  m_tablespacesCheckBox.Checked;
            if (targetInteraction.querySupportFullyQualifiedNames())
               interaction.GenerateFullyQualifiedNames = 
                  m_fullyQualifiedNamesCheckBox.Checked;
            if (targetInteraction.querySupportComments())
               interaction.GenerateComments = 
                  m_commentsCheckBox.Checked;
            if (targetInteraction.querySupportQuotedIdentifiers())
               interaction.GenerateQuotedIdentifiers = 
                  m_quotedIdentifiersCheckBox.Checked;
            // Gated by queryConsFromOtherSchemas, the same query show used to enable this box, so
            // the save condition matches the enable condition.
            if (targetInteraction.queryConsFromOtherSchemas())
               interaction.GenerateConsFromOtherSchemas = 
                  m_consFromOtherSchemasCheckBox.Checked;
         }

         // Runs on both paths, including a null interactor, so none of this page's controls is
         // visible on the host when hide returns.
         m_label.Visible = false;
         m_dropStatementsCheckBox.Visible = false;
         m_tablesCheckBox.Visible = false;
         m_indexesCheckBox.Visible = false;
         m_triggersCheckBox.Visible = false;
         m_tablespacesCheckBox.Visible = false;
         m_fullyQualifiedNamesCheckBox.Visible = false;
         m_commentsCheckBox.Visible = false;
         m_storedProceduresCheckBox.Visible = false;
         m_viewsCheckBox.Visible = false;
         m_quotedIdentifiersCheckBox.Visible = false;
         m_consFromOtherSchemasCheckBox.Visible = false;
      }

      /// <summary>
      /// Fixed capability answer; it depends neither on the checked options nor on the target.
      /// </summary>
      public virtual bool querySupportsBackButton()
      {
         return true;
      }

      public virtual bool querySupportsCancelButton()
      {
         return true;
      }

      /// <summary>
      /// Constant false, like the other capability answers, and independent of the page's state.
      /// </summary>
      public virtual bool querySupportsResizing()
      {
         return false;
      }

      /// <summary>
      /// Accepts any state of the page, including every box cleared. It never reads the interactor,
      /// so it cannot fail for any interaction.
      /// </summary>
      public virtual bool validateData( IWizardInteraction interactor )
      {
         return true;
      }
      #endregion
   }
}
