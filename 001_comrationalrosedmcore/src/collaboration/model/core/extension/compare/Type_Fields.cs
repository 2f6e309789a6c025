namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary> 
	/// 	This interface specifies the behavior of model comparators that can return different
	/// 	values depending on their own criteria. That is, the value can be the name, the attribute,
	/// 	comment, detail, etc.
	/// </summary> 
	public struct Type_Fields
	{
		/// <summary> Item type with no specific data, this is the default value</summary> 
		public const int TRANSDIFF_UNDEFINED = 0;
		/// <summary>
		/// The codes are grouped in blocks: tables from 1, columns from 10, relations from 20, self
		/// ends from 30 and far ends from 40.
		/// </summary>
		public const int TRANSDIFF_TABLE_OR_CLASS_NAME = 1;
		public const int TRANSDIFF_TABLE_OR_CLASS_COMMENT = 2;
		/// <summary>
		/// Column and attribute codes sit in the 10 block, so one code covers both the data model
		/// and the object model side.
		/// </summary>
		public const int TRANSDIFF_COLUMN_OR_ATTRIBUTE_NAME = 10;
		public const int TRANSDIFF_COLUMN_OR_ATTRIBUTE_COMMENT = 11;
		public const int TRANSDIFF_COLUMN_OR_ATTRIBUTE_DEFAULT_VALUE = 12;
		public const int TRANSDIFF_COLUMN_OR_ATTRIBUTE_DATATYPE = 13;
		public const int TRANSDIFF_COLUMN_OR_ATTRIBUTE_PRIMARYKEY = 14;
		/// <summary>
		/// Relation and association codes sit in the 20 block.
		/// </summary>
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_NAME = 20;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_COMMENT = 21;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_TYPE = 22;
		/// <summary>
		/// Self end fields are at 30 to 33 and mirror the far end fields at 40 to 43, with the same
		/// offset.
		/// </summary>
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_SELF_ROLE = 30;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_SELF_NAME = 31;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_SELF_ROLE_NAME = 32;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_SELF_MUITIPLICITY = 33;
		/// <summary>
		/// A far end code minus 10 gives the matching self end code. For example, 42 - 10 = 32.
		/// </summary>
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_END_ROLE = 40;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_END_NAME = 41;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_END_ROLE_NAME = 42;
		public const int TRANSDIFF_RELATION_OR_ASSOCIATION_END_MUITIPLICITY = 43;
	}
}
