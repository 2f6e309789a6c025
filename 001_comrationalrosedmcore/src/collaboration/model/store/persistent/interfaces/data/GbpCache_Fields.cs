/*
 * The same five values as GBPCacheType_Fields; the field System_Renamed carries the SYSTEM value.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct GbpCache_Fields
	{
		public static readonly string Empty = "";
		public static readonly string Changed = "CHANGED";
		public static readonly string All = "ALL";
		public static readonly string System_Renamed = "SYSTEM";
		public static readonly string None = "NONE";
	}
}
