/*
 * Integer message codes for editing checks, numbered 1 through 43 with no gaps or repeats, stored
 * as static readonly fields on a struct with no instance state. The values collide with those in
 * the other message ID structs, so a bare number does not say which table it belongs to.
 */
namespace com.rational.rose.dm.core.user.messageID
{
	public struct EditingMessageID_Fields
	{
		/// <summary>
		/// Static readonly, not const: the compiler treats these as runtime values, so switch case
		/// labels cannot use them.
		/// </summary>
		public static readonly int PRIMARY_KEY_ALREADY_EXISTS = 1;
		public static readonly int INVALID_CHECK_EXPRESSION = 2;
		public static readonly int IDENTITY_COLUMN_ALREADY_EXISTS = 3;
		public static readonly int NON_COMPOSITE_KEY_CANNOT_BE_REDUCED = 4;
		public static readonly int ELEMENT_NAMESPACE_CONFLICT = 5;
		public static readonly int CLUSTERED_INDEX_ALREADY_EXISTS = 6;
		public static readonly int DATABASE_ALREADY_ASSOCIATED_WITH_SCHEMATA = 7;
		public static readonly int CROSS_MODEL_RELATIONSHIP_DOGMA_VIOLATION = 8;
		public static readonly int CROSS_MODEL_DEPENDENCY_DOGMA_VIOLATION = 9;
		public static readonly int SCHEMA_NOT_ASSOCIATED_WITH_DATABASE = 10;
		public static readonly int DOMAINPACKAGE_NOT_ASSOCIATED_WITH_DBMS = 11;
		public static readonly int DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN = 12;
		public static readonly int COLUMN_DEPENDING_ON_DOMAIN_NOT_EXIST = 13;
		public static readonly int SCHEMA_MIGRATION = 14;
		public static readonly int DATABASE_NOT_SUPPORT_COMPUTED_COLUMNS = 15;
		public static readonly int COLUMN_CAN_NOT_BE_FOR_BIT_DATA = 16;
		public static readonly int COLUMN_CAN_NOT_BE_IN_PRIMARY_KEY_CONSTRAINT = 17;
		public static readonly int COLUMN_CAN_NOT_BE_IN_UNIQUE_KEY_CONSTRAINT = 18;
		public static readonly int COLUMN_CAN_NOT_BE_NULLABLE = 19;
		public static readonly int COLUMN_CAN_NOT_BE_IDENTITY = 20;
		public static readonly int DATABASE_NOT_SUPPORT_DEFERRABLE_CONSTRAINTS = 21;
		public static readonly int DATABASE_NOT_SUPPORT_CLUSTERED_PRIMARY_KEYS = 22;
		public static readonly int DATABASE_NOT_SUPPORT_CLUSTERED_UNIQUE_CONSTRAINTS = 23;
		public static readonly int STORED_PROCEDURE_NOT_MIGRATED = 24;
		public static readonly int TRUNCATE_TABLE_NAME = 25;
		public static readonly int TRUNCATE_COLUMN_NAME = 26;
		public static readonly int TRUNCATE_CONSTRAIN_NAME = 27;
		public static readonly int TRUNCATE_INDEX_NAME = 28;
		public static readonly int TRUNCATE_TRIGGER_NAME = 29;
		public static readonly int DATABASE_NOT_SUPPORT_BEFORE_TRIGGER_TYPE = 30;
		public static readonly int DATABASE_NOT_SUPPORT_INSTEAD_OF_TRIGGER_TYPE = 31;
		public static readonly int DATABASE_NOT_SUPPORT_TRIGGER_GRANULARITY = 32;
		public static readonly int DATABASE_NOT_SUPPORT_TRIGGER_UPDATED_COLUMN_LIST = 33;
		public static readonly int DATABASE_NOT_SUPPORT_TRIGGER_WHEN_CLAUSE = 34;
		public static readonly int RI_ENFORCEMENT_METHOD_THROUGH_TRIGGER = 35;
		public static readonly int RI_ENFORCEMENT_METHOD_THROUGH_DRI = 36;
		public static readonly int NO_CORRESPONDING_DRI_UPDATE_RULE = 37;
		public static readonly int NO_CORRESPONDING_DRI_DELETE_RULE = 38;
		/// <summary>
		/// Codes 39 to 41 follow the pattern of 16, 18 and 19, with the DOMAIN prefix in place of
		/// COLUMN, yet each has its own number.
		/// </summary>
		public static readonly int DOMAIN_CAN_NOT_BE_FOR_BIT_DATA = 39;
		public static readonly int DOMAIN_CAN_NOT_BE_IN_UNIQUE_KEY_CONSTRAINT = 40;
		public static readonly int DOMAIN_CAN_NOT_BE_NULLABLE = 41;
		public static readonly int ABBRNAME_NAMESPACE_CONFLICT = 42;
		/// <summary>
		/// A code appended here would take 44.
		/// </summary>
		public static readonly int ABBRNAME_EXCEED_MAXLENGHTH = 43;
	}
}
