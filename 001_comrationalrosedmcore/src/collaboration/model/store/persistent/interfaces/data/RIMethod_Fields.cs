/*
 * The two RIMethod strings, DRI and Trigger.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct RIMethod_Fields
	{
		public static readonly string DRI = "DRI";
		public static readonly string trigger = "Trigger";
	}
}
