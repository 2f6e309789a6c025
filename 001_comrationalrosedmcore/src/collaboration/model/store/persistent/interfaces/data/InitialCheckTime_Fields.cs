/*
 * Initial check-time strings, deferred or immediate, each starting with the word Initially and a
 * space.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct InitialCheckTime_Fields
	{
		public static readonly string InitiallyDefered = "Initially Defered";
		public static readonly string InitiallyImmediate = "Initially Immediate";
	}
}
