namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the group buffer pool caching of a tablespace (ITableSpace_GbpCacheEnumeration), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct TableSpaceGbpCache
	{
		public const sbyte CHANGED = 1;
		public const sbyte ALL = 2;
		public const sbyte SYSTEM = 3;
		public const sbyte NONE = 4;
	}
}
