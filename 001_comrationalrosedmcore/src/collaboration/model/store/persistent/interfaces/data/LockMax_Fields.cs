/*
 * Lock maximum choices: an empty string or the SYSTEM keyword.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct LockMax_Fields
	{
		public static readonly string Empty = "";
		public static readonly string SYSTEM = "SYSTEM";
	}
}
