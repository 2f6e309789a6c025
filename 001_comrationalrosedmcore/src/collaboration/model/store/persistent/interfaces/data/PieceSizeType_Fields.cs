/*
 * Single upper-case letters K, M and G as piece-size type strings.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct PieceSizeType_Fields
	{
		public static readonly string K = "K";
		public static readonly string M = "M";
		public static readonly string G = "G";
	}
}
