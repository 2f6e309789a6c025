/*
 * Gives the synchronization its own names for the compare model's sync actions and sync item
 * types. Each constant copies one model constant, so both sides always use the same numbers.
 * Actions are sbyte and attribute types int, matching the model fields they copy. Every member is
 * a const, so its value is compiled into any code that uses it, and a change to the model's
 * numbers reaches that code only when it is rebuilt.
 */
namespace com.rational.rose.dm.core.feature.services.compare
{
	using ISyncAction_Fields = com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncAction_Fields;
	using ISynchItemTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISynchItemTypeEnumeration_Fields;

	/// <summary>
	/// The sync item actions and attribute types as the synchronization reads them; the values are
	/// those the compare model gives its sync items.
	/// </summary>
	public struct IXMLConstants_Fields
	{
		/// <summary> Import the database value into the data model.</summary>
		public const sbyte ACTION_ADD = ISyncAction_Fields.IMPORT;
		/// <summary> Export the data model value to the database.</summary>
		public const sbyte ACTION_QUERY_EQUIVALENT = ISyncAction_Fields.EXPORT;
		/// <summary>
		/// Only this action keeps the model's own name. ACTION_ADD carries IMPORT and
		/// ACTION_QUERY_EQUIVALENT carries EXPORT, so code that switches on these names gets the
		/// model's import and export values, whatever the names suggest.
		/// </summary>
		public const sbyte ACTION_DELETE = ISyncAction_Fields.DELETE;

		/// <summary>
		/// Attribute types come in groups for tables, columns, primary, unique, foreign key and
		/// check constraints, triggers, indexes, stored procedures and views. In each group the
		/// bare name, such as ATTRIBUTE_TABLE, is the item's name item, and the suffixed ones are
		/// its properties.
		/// </summary>
		public const int ATTRIBUTE_TABLE = ISynchItemTypeEnumeration_Fields.SYNCITEM_TABLE_NAME;
		public const int ATTRIBUTE_TABLE_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_TABLE_COMMENT;
		public const int ATTRIBUTE_TABLE_SPACE = ISynchItemTypeEnumeration_Fields.SYNCITEM_TABLE_SPACE;
		/// <summary>
		/// Column items keep the model's names except two: DEFAULT stands for DEFAULT_VALUE and
		/// COMPUTE_EXP for COMPUTED_COLUMN_EXPRESSION.
		/// </summary>
		public const int ATTRIBUTE_COLUMN = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME;
		public const int ATTRIBUTE_COLUMN_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_COMMENT;
		public const int ATTRIBUTE_COLUMN_IDENTITY = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_IDENTITY;
		public const int ATTRIBUTE_COLUMN_ORDINAL = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_ORDINAL;
		public const int ATTRIBUTE_COLUMN_DEFAULT = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DEFAULT_VALUE;
		public const int ATTRIBUTE_COLUMN_NOTNULL = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NOTNULL;
		public const int ATTRIBUTE_COLUMN_DATATYPE = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DATATYPE;
		public const int ATTRIBUTE_COLUMN_COMPUTE_EXP = ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_COMPUTED_COLUMN_EXPRESSION;
		public const int ATTRIBUTE_CONSTRAINT_PRIMARY_KEY = ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_NAME;
		public const int ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_COMMENT;
		public const int ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COLUMNLIST = ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_COLUMNLIST;
		/// <summary>
		/// In every constraint group RESTRICTION carries the model's DEFERRALMODE item; the same
		/// mapping appears in the unique, foreign key and check groups.
		/// </summary>
		public const int ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_RESTRICTION = ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_DEFERRALMODE;
		public const int ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_CLUSTERED = ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_CLUSTERED;
		public const int ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_FILLFACTOR = ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_FILLFACTOR;
		public const int ATTRIBUTE_CONSTRAINT_UNIQUE_KEY = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_NAME;
		public const int ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_COMMENT;
		public const int ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_COLUMNLIST = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_COLUMNLIST;
		public const int ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_RESTRICTION = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_DEFERRALMODE;
		public const int ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_CLUSTERED = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_CLUSTERED;
		public const int ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_FILLFACTOR = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_FILLFACTOR;
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_NAME;
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_COMMENT;
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COLUMNLIST = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_COLUMNLIST;
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_RESTRICTION = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_DEFERRALMODE;
		/// <summary>
		/// The foreign key's TABLE is the model's parent table, that is, the referenced one.
		/// KEYLIST below is its key list and is distinct from COLUMNLIST above.
		/// </summary>
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_TABLE = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_PARENT_TABLE;
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_KEYLIST = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_KEYLIST;
		/// <summary>
		/// DELETE and UPDATE here are the foreign key's referential delete and update rules
		/// (RIDELETE_RULE and RIUPDATE_RULE). They are int attribute types, not actions like the
		/// sbyte ACTION_DELETE.
		/// </summary>
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_DELETE = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_RIDELETE_RULE;
		public const int ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_UPDATE = ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_RIUPDATE_RULE;
		public const int ATTRIBUTE_CONSTRAINT_CHECK = ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_NAME;
		public const int ATTRIBUTE_CONSTRAINT_CHECK_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_COMMENT;
		public const int ATTRIBUTE_CONSTRAINT_CHECK_RESTRICTION = ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_DEFERRALMODE;
		/// <summary>
		/// CONDITION is the check constraint's EXPRESSION item.
		/// </summary>
		public const int ATTRIBUTE_CONSTRAINT_CHECK_CONDITION = ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_EXPRESSION;
		public const int ATTRIBUTE_TRIGGER = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_NAME;
		public const int ATTRIBUTE_TRIGGER_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_COMMENT;
		public const int ATTRIBUTE_TRIGGER_EVENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_EVENT;
		/// <summary>
		/// TRIGGER_BODY and TRIGGER_ACTION_BODY below both carry SYNCITEM_TRIGGER_BODY. Because
		/// they share one value, the two cannot both be case labels of one switch, and a lookup by
		/// value cannot tell which name was meant.
		/// </summary>
		public const int ATTRIBUTE_TRIGGER_BODY = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_BODY;
		public const int ATTRIBUTE_TRIGGER_ACTION_BODY = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_BODY;
		public const int ATTRIBUTE_TRIGGER_TYPE = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_TYPE;
		/// <summary>
		/// The four REF constants are the trigger's old row, new row, old table and new table
		/// items, which the model calls OLDROW, NEWROW, OLDTABLE and NEWTABLE.
		/// </summary>
		public const int ATTRIBUTE_TRIGGER_REF_OLD_ROW = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_OLDROW;
		public const int ATTRIBUTE_TRIGGER_REF_NEW_ROW = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_NEWROW;
		public const int ATTRIBUTE_TRIGGER_REF_OLD_TABLE = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_OLDTABLE;
		public const int ATTRIBUTE_TRIGGER_REF_NEW_TABLE = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_NEWTABLE;
		public const int ATTRIBUTE_TRIGGER_GRANULARITY = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_GRANULARITY;
		public const int ATTRIBUTE_TRIGGER_WHEN_CLAUSE = ISynchItemTypeEnumeration_Fields.SYNCITEM_TRIGGER_WHENCLAUSE;
		/// <summary>
		/// Index items sit under the CONSTRAINT prefix here, though they copy the model's
		/// SYNCITEM_INDEX constants. ISUNIQUE becomes UNIQUE and IS_CLUSTERED becomes CLUSTERED.
		/// </summary>
		public const int ATTRIBUTE_CONSTRAINT_INDEX = ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_NAME;
		public const int ATTRIBUTE_CONSTRAINT_INDEX_UNIQUE = ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_ISUNIQUE;
		public const int ATTRIBUTE_CONSTRAINT_INDEX_CLUSTERED = ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_IS_CLUSTERED;
		public const int ATTRIBUTE_CONSTRAINT_INDEX_FILLFACTOR = ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_FILLFACTOR;
		/// <summary>
		/// The stored procedure group keeps the model's names, including PARAM_LIST and EXTRN_NAME,
		/// and changes only the prefix.
		/// </summary>
		public const int ATTRIBUTE_STOREDPROCEDURE = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_NAME;
		public const int ATTRIBUTE_STOREDPROCEDURE_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_COMMENT;
		public const int ATTRIBUTE_STOREDPROCEDURE_TYPE = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_TYPE;
		public const int ATTRIBUTE_STOREDPROCEDURE_RETURN_NULL = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_RETURN_NULL;
		public const int ATTRIBUTE_STOREDPROCEDURE_LANGUAGE = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_LANGUAGE;
		public const int ATTRIBUTE_STOREDPROCEDURE_DETERMINISTIC = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_DETERMINISTIC;
		public const int ATTRIBUTE_STOREDPROCEDURE_PARAM_STYLE = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_PARAM_STYLE;
		public const int ATTRIBUTE_STOREDPROCEDURE_PARAM_LIST = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_PARAM_LIST;
		public const int ATTRIBUTE_STOREDPROCEDURE_EXTRN_NAME = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_EXTRN_NAME;
		public const int ATTRIBUTE_STOREDPROCEDURE_ACTION_BODY = ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_ACTION_BODY;
		public const int ATTRIBUTE_VIEW = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_NAME;
		public const int ATTRIBUTE_VIEW_CHECK_OPTION = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_CHECK_OPTION;
		public const int ATTRIBUTE_VIEW_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_COMMENT;
		public const int ATTRIBUTE_VIEW_SQL = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_SQL;
		public const int ATTRIBUTE_VIEW_UPDATEABLE = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_UPDATEABLE;
		/// <summary>
		/// Copies the model's SYNCITEM_UNDEFINED, which belongs to none of the groups above.
		/// </summary>
		public const int ATTRIBUTE_UNDEFINED = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNDEFINED;
	}
}
