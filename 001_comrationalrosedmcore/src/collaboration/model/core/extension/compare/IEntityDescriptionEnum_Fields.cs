/*
 * Supplies the label and value strings used to write text descriptions of compared columns,
 * tables, constraints and triggers. Most labels end in ': ' so a value can follow them directly.
 * Entries such as the trigger events, trigger types, granularities, YES and NO are bare values
 * instead. TABLE_NAME, the two fillers and LEADING_LABEL_SIZE repeat the same-named fields of
 * IDifferenceDescriptionEnum_Fields with equal values.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	/// <summary>  
	///  This interface enumerates the strings used for difference description.
	///  </summary>
	public struct IEntityDescriptionEnum_Fields
	{
		public const System.String COL_NAME = "Column Name: ";
		/// <summary>
		/// Same text as CONST_COMMENTS, held in a separate field for column descriptions.
		/// </summary>
		public const System.String COL_COMMENTS = "Comments: ";
		public const System.String COL_DATATYPE = "Column DataType: ";
		public const System.String COL_IDENTITY = "Identity: ";
		public const System.String COL_ISUNIQUE = "IsUnique: ";
		public const System.String COL_FORBITDATA = "For Bit Data: ";
		public const System.String COL_DEFAULTVALUE = "Default Value: ";
		public const System.String COL_NULLABLE = "Nullable: ";
		public const System.String COL_LENGTH = "Column Length: ";
		public const System.String COL_DEFAULTVALUETYPE = "Default Value Type: ";
		public const System.String COL_PRECISION = "Precision: ";
		public const System.String COL_SCALE = "Scale: ";
		public const System.String COL_COMPUTED = "Computed Column: ";

		public const System.String TABLE_COMMENT = "Table Comment: ";
		public const System.String TABLE_NAME = "Table Name: ";
		public const System.String TABLE_SPACE = "Table Space: ";
		public const System.String COL_ORDINAL = "Ordinal Position: ";
		public const System.String FILLER_PATTERN = " ";
		public const System.String COMMA = ", ";
		/// <summary>
		/// The nine asterisks of NOTARGET_FILLER followed by a run of spaces; NOTARGET_FILLER has
		/// no trailing spaces.
		/// </summary>
		public const System.String NOSOURCE_FILLER = "*********                                                  ";
		public const System.String NOTARGET_FILLER = "*********";

		public const System.String CONST_COL_LIST = "Column List: "; //common to all fields                        
		public const System.String CONST_DEFERRAL_MODE = "Deferral Mode: ";
		public const System.String CONST_INITIAL_CHECK = "Initial Check Mode: ";
		public const System.String CONST_NAME = "Name: ";
		public const System.String CONST_COMMENTS = "Comments: ";
		public const System.String CONST_ISCLUSTERED = "IsClustered: ";
		public const System.String CONST_FILLFACTOR = "FillFactor: ";
		public const System.String CONST_PCTTHRESHOLD = "PctThreshold: ";
		public const System.String SOURCE_CONSTRAINT = "Source Constraint: ";
		public const System.String TARGET_CONSTRAINT = "Target Constraint: ";
		public const System.String DIFF_ONLY_ON_NAME = "Difference only on Name.";
		/// <summary>
		/// The text of DIFF_ONLY_ON_NAME with a 'Comment: ' prefix.
		/// </summary>
		public const System.String COMMENT_DIFF_ON_NAME = "Comment: Difference only on Name.";
		public const System.String CONST_PARENT_TABLE = "ParentTable: ";
		public const System.String CONST_PARENTKEY_LIST = "ParentKey List: ";
		/// <summary>
		/// One label covering both referential rules, alongside the separate RIUpdate and RIDelete
		/// labels that follow.
		/// </summary>
		public const System.String CONST_RI = "RIDelete & RIUpdate: ";
		public const System.String CONST_RI_UPDATE = "RIUpdate: ";
		public const System.String CONST_RI_DELETE = "RIDelete: ";
		public const System.String CONST_SQL_EXPRESSION = "SQL Expression: ";
		public const int LEADING_LABEL_SIZE = 60;
		public const System.String TRIGGER_NAME = "Trigger Name: ";
		public const System.String TRIGGER_TYPE = "Trigger Type: ";
		/// <summary>
		/// Bare trigger event names with no ': ' suffix.
		/// </summary>
		public const System.String TRIGGER_DELETE_EVENT = "Delete";
		public const System.String TRIGGER_UPDATE_EVENT = "Update";
		public const System.String TRIGGER_INSERT_EVENT = "Insert";
		public const System.String TRIGGER_BODY = "Trigger Body: ";
		public const System.String TRIGGER_COMMENTS = "Trigger Comments: ";
		/// <summary>
		/// Bare trigger timing values with no ': ' suffix.
		/// </summary>
		public const System.String TRIGGER_TYPE_BEFORE = "Before";
		public const System.String TRIGGER_TYPE_AFTER = "After";
		public const System.String TRIGGER_TYPE_INSTEADOF = "Instead Of";
		public const System.String TRIGGER_REF_OLDROW = "Referencing Old Row: ";
		public const System.String TRIGGER_REF_NEWROW = "Referencing New Row: ";
		public const System.String TRIGGER_REF_OLDTABLE = "Referencing Old Table: ";
		public const System.String TRIGGER_REF_NEWTABLE = "Referencing New Table: ";
		public const System.String TRIGGER_GRANULARITY = "Granularity: ";
		/// <summary>
		/// Unlike the other labels, this one ends in a colon with no trailing space.
		/// </summary>
		public const System.String TRIGGER_WHENCLAUSE = "When Clause:";
		/// <summary>
		/// Bare granularity values with no ': ' suffix.
		/// </summary>
		public const System.String TRIGGER_GRANULARITY_ROW = "Row";
		public const System.String TRIGGER_GRANULARITY_STMT = "Statement";
		/// <summary>
		/// Bare yes/no values with no ': ' suffix.
		/// </summary>
		public const System.String LABEL_YES = "YES";
		public const System.String LABEL_NO = "NO";
		/// <summary>
		/// Bare value without the spaces and colon of COL_FORBITDATA's 'For Bit Data: '.
		/// </summary>
		public const System.String FORBITDATA = "ForBitData";
	}
	
}
