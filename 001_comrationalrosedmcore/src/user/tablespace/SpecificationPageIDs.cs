namespace com.rational.rose.dm.core.user.tablespace
{
	/// <summary>
	/// Help topics of the tablespace Tables page, one per kind of target database as for the
	/// General and Containers pages: plain, with tablespace types, with buffer pools.
	/// </summary>
	public enum SpecificationPageIDs
	{
		TABLESPACE_TABLES_PAGE = 321,
		TABLESPACE_TABLES_PAGE_HAS_TYPE = 326,
		TABLESPACE_TABLES_PAGE_HAS_BUFFERPOOL = 329
	}
}
