/*
 * Declares sbyte-backed enums so the builder names option values instead of using bare numbers;
 * each enum casts to and from the model's stored sbyte without widening. Several enums name only
 * some values. E_IDENTITYTYPE has only 2, E_TableSpaceType only 8 and 9, and E_UsingType only 1;
 * other stored values still cast but match no named case.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	// The mainframe builder's names for the values the data model stores in its sbyte options
	// (ITableSpace_*Enumeration, ITable_*Enumeration, DefaultValueTypeEnumeration_Fields,
	// ReferentialIntegrityRuleTypeEnumeration_Fields, GeneratedTypeEnumeration_Fields,
	// DataSetEnumeration_Fields); each value equals the model's.

	public enum E_Audit : sbyte
	{
		E_AUDIT_ALL = 1,
		E_AUDIT_CHANGES = 2,
		E_AUDIT_NONE = 3
	}

	public enum E_DataCapture : sbyte
	{
		E_DATACAPTURE_CHANGES = 1,
		E_DATACAPTURE_NONE = 2
	}

	/// <summary>
	/// The codes skip 1 to 3, so a model value in that gap has no name here.
	/// </summary>
	public enum E_DefaultValueType : sbyte
	{
		E_DEFAULTVALUETYPE_CURRENT_DATE = 0,
		E_DEFAULTVALUETYPE_CURRENT_TIME = 4,
		E_DEFAULTVALUETYPE_CURRENT_USER = 5,
		E_DEFAULTVALUETYPE_NUMERIC = 6,
		E_DEFAULTVALUETYPE_STRING = 7,
		E_DEFAULTVALUETYPE_NONE = 8,
		E_DEFAULTVALUETYPE_NULL = 9
	}

	/// <summary>
	/// Delete actions skip 3; no member covers it.
	/// </summary>
	public enum E_DeleteActions : sbyte
	{
		E_CASCADE = 0,
		E_NO_ACTION = 1,
		E_RESTRICT = 2,
		E_SET_NULL = 4
	}

	public enum E_EncodingType : sbyte
	{
		E_ASCII = 1,
		E_EBCDIC = 2,
		E_UNICODE = 3,
		E_ENCODING_NONE = 4
	}

	public enum E_GBPCache : sbyte
	{
		E_GBPCACHE_CHANGED = 1,
		E_GBPCACHE_ALL = 2,
		E_GBPCACHE_SYSTEM = 3,
		E_GBPCACHE_NONE = 4
	}

	public enum E_IDENTITYTYPE : sbyte
	{
		E_DEFAULT = 2
	}

	public enum E_LockSize : sbyte
	{
		E_LOCKSIZE_ANY = 1,
		E_LOCKSIZE_TABLESPACE = 2,
		E_LOCKSIZE_TABLE = 3,
		E_LOCKSIZE_PAGE = 4,
		E_LOCKSIZE_ROW = 5,
		E_LOCKSIZE_LOB = 6
	}

	public enum E_TableSpaceType : sbyte
	{
		E_LARGE_TYPE = 8,
		E_LOB_TYPE = 9
	}

	/// <summary>
	/// Only yes and no are named; any other stored value, such as 0, has no member.
	/// </summary>
	public enum E_TriState : sbyte
	{
		E_YES = 1,
		E_NO = 2
	}

	public enum E_UsingType : sbyte
	{
		E_UsingVCAT = 1
	}
}
