/*
 * Holds a fixed set of integer message identifiers, 1 through 29 with no gaps and no repeats, each
 * named for a condition or progress step. The fields are static readonly rather than const, so
 * they are read at run time and cannot be used as switch case labels.
 */
namespace com.rational.rose.dm.core.user.messageID
{
	using com.rational.rose.dm.core.user;

	/// <summary>
	/// The struct has no instance fields, so all of its values live on the type itself.
	/// </summary>
	public struct TransformationMessageID_Fields
	{
		public static readonly int SCHEMA_ALREADY_EXISTS = 1;

		public static readonly int INVALID_PACKAGE_NAME = 2;

		public static readonly int INVALID_SCHEMA_NAME = 3;

		public static readonly int ERRORS_IN_LOG = 4;
		public static readonly int START_OM_TO_DM = 5;		
		public static readonly int FINISH_OM_TO_DM = 6;
		public static readonly int PROCESS_PACKAGE = 7;
		public static readonly int PROCESS_CLASS = 8;
		public static readonly int PROCESS_TABLE = 9;
		public static readonly int WARNING_SKIP_DERIVED_ATTRIBUTE = 10;
   		public static readonly int WARNING_SKIP_TRANISENT_CLASS = 11;
		public static readonly int WARNING_DATA_TYPE_NOT_RESOLVED = 12;
		public static readonly int WARNING_IDENTITY_COLUMN_EXISTS = 13;
		public static readonly int TRANSFORM_TO_WRITE_PROTECTION_PACAKGE = 14;
		public static readonly int NO_CORRESPONDING_CLASS_IN_PACAKGE = 15;
		public static readonly int NO_CORRESPONDING_ATTRIBUTE_IN_PACAKGE = 16;
		public static readonly int NO_CORRESPONDING_ASSOCIATION_IN_PACAKGE = 17;
		public static readonly int NO_CORRESPONDING_TABLE_IN_SCHEMA = 18;
		public static readonly int NO_CORRESPONDING_COLUMN_IN_SCHEMA = 19;
        public static readonly int NO_CORRESPONDING_RELATIONSHIP_IN_SCHEMA = 20;
        public static readonly int DUPLICATE_CALSS_NAME_IN_THE_PACKAGE = 21;
        public static readonly int WARNING_COLUMN_EXISTED = 22;        
		/// <summary>
		/// Its value 29 sits before 23 to 28 in the source, but source order does not affect the
		/// values, so the next new code would be 30.
		/// </summary>
		public static readonly int COLUMN_OR_ATTRIBUTE_NAME_CONFLICT_IN_TABLE_OR_CLASS = 29;
        /// <summary>
        /// Codes 23 to 28 repeat the "no corresponding" cases of 15 to 20, each with a delete
        /// suffix.
        /// </summary>
        public static readonly int NO_CORRESPONDING_TABLE_IN_SCHEMA_DELETE_CLASS = 23;
        public static readonly int NO_CORRESPONDING_COLUMN_IN_SCHEMA_DELETE_ATTR = 24;
        public static readonly int NO_CORRESPONDING_RELATIONSHIP_IN_SCHEMA_DELETE_REL = 25;
        public static readonly int NO_CORRESPONDING_CLASS_IN_PACAKGE_DELETE_TABLE = 26;
        public static readonly int NO_CORRESPONDING_ATTRIBUTE_IN_PACAKGE_DELETE_COL = 27;
        public static readonly int NO_CORRESPONDING_ASSOCIATION_IN_PACAKGE_DELETE_REL = 28;
	}
}
