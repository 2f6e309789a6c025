/*
 * Integer message codes for language processing, kept as static readonly fields of a struct
 * without instance members. Unlike the other message ID structs, the numbering starts at 0 and has
 * gaps: 0 to 7, then 10 to 14, then 40 to 65, leaving 8, 9 and 15 through 39 unused.
 */
namespace com.rational.rose.dm.core.user.messageID
{
	public struct LanguageMessageID_Fields
	{
		public static readonly int LTS_FEATURE_ID = 0;
		public static readonly int LTS_PARSING_DDL = 1;
		public static readonly int LTS_UPDATE_DATA_MODEL = 2;
		public static readonly int LTS_UPDATE_ROSE = 3;
		public static readonly int LTS_PREPROCESSING = 4;
		public static readonly int LTS_FE_DATABASE = 5;
		public static readonly int LTS_FE_DDL = 6;
		public static readonly int LTS_COMPLETE = 7;
		/// <summary>
		/// The jump from 7 to 10 leaves 8 and 9 unassigned, so no name here maps to them.
		/// </summary>
		public static readonly int LTS_FE_NO_COLUMN = 10;
		public static readonly int LTS_FE_NO_PRIMARY_KEY = 11;
		public static readonly int LTS_FE_TRIGGER_NAME_CONFLICT = 12;
		public static readonly int LTS_FE_CONSTRAINT_NAME_CONFLICT = 13;
		public static readonly int LTS_FE_NO_EVENT = 14;
		/// <summary>
		/// From 40 on, the numbering runs without a break to 65, though the names switch between
		/// the LTS_RE, LTS_FE and plain LTS prefixes within that run.
		/// </summary>
		public static readonly int LTS_RE_LONG_TABLE_NAME = 40;
		public static readonly int LTS_RE_LONG_COLUMN_NAME = 41;
		public static readonly int LTS_RE_LONG_CONSTRAINT_NAME = 42;
		public static readonly int LTS_RE_LONG_INDEX_NAME = 43;
		public static readonly int LTS_RE_LONG_TRIGGER_NAME = 44;
		public static readonly int LTS_RE_PARSE_ERROR = 45;
		public static readonly int LTS_RE_SYNTAX_ERROR = 46;
		public static readonly int LTS_RE_FATAL_ERROR = 47;
		public static readonly int LTS_RE_SCHEMA_EXISTS = 48;
		public static readonly int LTS_RE_ADD_SCHEMA = 49;
		public static readonly int LTS_RE_ADD_TABLE = 50;
		public static readonly int LTS_RE_LONG_SCHEMA_NAME = 51;
		public static readonly int LTS_RE_INVALID_COLUMNS_INDEX = 52;
		public static readonly int LTS_MULTIPLE_CLUSTERED_INDEX = 53;
		public static readonly int LTS_RE_UNKNOWN_DATA_TYPE = 54;
		public static readonly int LTS_RE_EMPTY_FILE = 55;
		public static readonly int LTS_PARSE_EXCEPTION = 56;
		public static readonly int LTS_UNEXPECTED_EOF = 57;
		public static readonly int LTS_TABLE_NOT_DEFINED = 58;
		public static readonly int LTS_TABLESPACE_NOT_DEFINED = 59;
		public static readonly int LTS_PARSER_INTERNAL = 60;
		public static readonly int LTS_COLUMN_ALREADY_EXISTS = 61;
		public static readonly int LTS_PARENT_PRIMARY_KEY_NOT_DEFINED = 62;
		public static readonly int LTS_PARSE_ERROR = 63;
		public static readonly int LTS_FE_NO_TABLESPACE_IN_AUX = 64;
		public static readonly int LTS_FE_NO_TABLE_IN_AUX = 65;
	}
}
