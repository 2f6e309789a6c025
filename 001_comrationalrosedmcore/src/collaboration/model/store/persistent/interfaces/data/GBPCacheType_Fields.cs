/*
 * Upper-case cache option strings; GbpCache_Fields holds the same five values under mixed-case
 * field names.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct GBPCacheType_Fields
	{
		public static readonly string EMPTY = "";
		public static readonly string CHANGED = "CHANGED";
		public static readonly string ALL = "ALL";
		public static readonly string SYSTEM = "SYSTEM";
		public static readonly string NONE = "NONE";
	}
}
