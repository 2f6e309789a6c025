/*
 * Yes, No or empty choices; unlike the other yes/no sets, these values are upper case.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct TrackMod_Fields
	{
		public static readonly string Empty = "";
		public static readonly string Yes = "YES";
		public static readonly string No = "NO";
	}
}
