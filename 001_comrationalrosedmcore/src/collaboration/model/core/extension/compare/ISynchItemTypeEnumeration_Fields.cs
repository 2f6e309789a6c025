/*
 * Defines the integer codes that an ISyncItem stores in AttributeType to name which attribute it
 * compares: one of a table, column, constraint, trigger, index, stored procedure or view. The
 * codes run without gaps from 0 to 68, grouped by object kind, so ENUMERATION_LENGTH of 69 can
 * size an array indexed by code. A new code should keep the run contiguous, which means moving
 * SYNCITEM_UNDEFINED and ENUMERATION_LENGTH up by one.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	/// <summary> 
	/// 	This interface specifies the behavior of model comparators that can return different
	/// 	values depending on their own criteria. That is, the value can be the name, the attribute,
	/// 	comment, detail, etc.
	/// </summary> 
	public struct ISynchItemTypeEnumeration_Fields
	{
		/// <summary>
		/// Table attributes, codes 0 to 2.
		/// </summary>
		public const int SYNCITEM_TABLE_NAME = 0;
		public const int SYNCITEM_TABLE_COMMENT = 1;
		public const int SYNCITEM_TABLE_SPACE = 2;
		/// <summary>
		/// Column attributes, codes 3 to 10.
		/// </summary>
		public const int SYNCITEM_COLUMN_NAME = 3;
		public const int SYNCITEM_COLUMN_COMMENT = 4;
		public const int SYNCITEM_COLUMN_IDENTITY = 5;
		public const int SYNCITEM_COLUMN_ORDINAL = 6;
		public const int SYNCITEM_COLUMN_DEFAULT_VALUE = 7;
		public const int SYNCITEM_COLUMN_NOTNULL = 8;
		public const int SYNCITEM_COLUMN_DATATYPE = 9;
		public const int SYNCITEM_COLUMN_COMPUTED_COLUMN_EXPRESSION = 10;
		/// <summary>
		/// Primary key attributes, 11 to 16. The unique constraint group at 17 to 22 lists the same
		/// six attributes in the same order, so each unique code is its primary key code plus 6,
		/// for example name 11 and 17.
		/// </summary>
		public const int SYNCITEM_PRIMARYKEY_CONSTRAINT_NAME = 11;
		public const int SYNCITEM_PRIMARYKEY_CONSTRAINT_COMMENT = 12;
		public const int SYNCITEM_PRIMARYKEY_CONSTRAINT_COLUMNLIST = 13;
		public const int SYNCITEM_PRIMARYKEY_CONSTRAINT_DEFERRALMODE = 14;
		public const int SYNCITEM_PRIMARYKEY_CONSTRAINT_CLUSTERED = 15;
		public const int SYNCITEM_PRIMARYKEY_CONSTRAINT_FILLFACTOR = 16;
		public const int SYNCITEM_UNIQUE_CONSTRAINT_NAME = 17;
		public const int SYNCITEM_UNIQUE_CONSTRAINT_COMMENT = 18;
		public const int SYNCITEM_UNIQUE_CONSTRAINT_COLUMNLIST = 19;
		public const int SYNCITEM_UNIQUE_CONSTRAINT_DEFERRALMODE = 20;
		public const int SYNCITEM_UNIQUE_CONSTRAINT_CLUSTERED = 21;
		public const int SYNCITEM_UNIQUE_CONSTRAINT_FILLFACTOR = 22;
		/// <summary>
		/// Foreign key attributes, 23 to 30. After the four shared with the other constraints come
		/// the parent table, the key list and the delete and update rules.
		/// </summary>
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_NAME = 23;
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_COMMENT = 24;
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_COLUMNLIST = 25;
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_DEFERRALMODE = 26;
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_PARENT_TABLE = 27;
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_KEYLIST = 28;
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_RIDELETE_RULE = 29;
		public const int SYNCITEM_FOREIGNKEY_CONSTRAINT_RIUPDATE_RULE = 30;
		/// <summary>
		/// Check constraint attributes, 31 to 34, with no column list.
		/// </summary>
		public const int SYNCITEM_CHECK_CONSTRAINT_NAME = 31;
		public const int SYNCITEM_CHECK_CONSTRAINT_COMMENT = 32;
		public const int SYNCITEM_CHECK_CONSTRAINT_DEFERRALMODE = 33;
		public const int SYNCITEM_CHECK_CONSTRAINT_EXPRESSION = 34;
		/// <summary>
		/// Trigger attributes, 35 to 45; 45 is the last code declared as int.
		/// </summary>
		public const int SYNCITEM_TRIGGER_NAME = 35;
		public const int SYNCITEM_TRIGGER_COMMENT = 36;
		public const int SYNCITEM_TRIGGER_EVENT = 37;
		public const int SYNCITEM_TRIGGER_BODY = 38;
		public const int SYNCITEM_TRIGGER_TYPE = 39;
		public const int SYNCITEM_TRIGGER_OLDROW = 40;
		public const int SYNCITEM_TRIGGER_NEWROW = 41;
		public const int SYNCITEM_TRIGGER_OLDTABLE = 42;
		public const int SYNCITEM_TRIGGER_NEWTABLE = 43;
		public const int SYNCITEM_TRIGGER_GRANULARITY = 44;
		public const int SYNCITEM_TRIGGER_WHENCLAUSE = 45;

		//For Indexes
		public const System.SByte SYNCITEM_INDEX_NAME = 46;
		/// <summary>
		/// From SYNCITEM_INDEX_NAME at 46 on, codes are declared as SByte rather than int. An SByte
		/// converts implicitly to int, so these still compare with AttributeType, but codes of this
		/// type cannot go past 127.
		/// </summary>
		public const System.SByte SYNCITEM_INDEX_ISUNIQUE = 47;
		public const System.SByte SYNCITEM_INDEX_IS_CLUSTERED = 48;
		public const System.SByte SYNCITEM_INDEX_FILLFACTOR = 49;
		public const System.SByte SYNCITEM_INDEX_COMMENT = 50;
		public const System.SByte SYNCITEM_INDEX_COLUMNLIST = 51;
		/// <summary>
		/// Last code of the index block, which runs from 46 to 52.
		/// </summary>
		public const System.SByte SYNCITEM_PCTTHRESHHOLD_ORACLE = 52;
		//For Sprocs
		public const System.SByte SYNCITEM_STOREDPROCEDURE_NAME = 53;
        /// <summary>
        /// Remaining stored procedure attributes, 54 to 62, following the name at 53.
        /// </summary>
        public const System.SByte SYNCITEM_STOREDPROCEDURE_COMMENT = 54;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_TYPE = 55;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_RETURN_NULL = 56;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_LANGUAGE = 57;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_DETERMINISTIC = 58;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_PARAM_STYLE = 59;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_PARAM_LIST = 60;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_EXTRN_NAME = 61;
        public const System.SByte SYNCITEM_STOREDPROCEDURE_ACTION_BODY = 62;
        //For Views

        public const System.SByte SYNCITEM_VIEW_NAME = 63;
        /// <summary>
        /// Remaining view attributes, 64 to 67, following the name at 63.
        /// </summary>
        public const System.SByte SYNCITEM_VIEW_CHECK_OPTION = 64;
        public const System.SByte SYNCITEM_VIEW_COMMENT = 65;
        public const System.SByte SYNCITEM_VIEW_SQL = 66;
        public const System.SByte SYNCITEM_VIEW_UPDATEABLE = 67;

		/// <summary>
		/// Highest code, 68, placed after every group.
		/// </summary>
		public const System.SByte SYNCITEM_UNDEFINED = 68;
		
		/// <summary>
		/// The number of codes, 0 to SYNCITEM_UNDEFINED: one past the last code.
		/// </summary>
		public const System.SByte ENUMERATION_LENGTH = 69;
	}
}
