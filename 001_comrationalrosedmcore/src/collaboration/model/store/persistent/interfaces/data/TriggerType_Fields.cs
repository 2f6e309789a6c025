/*
 * Trigger timing strings Before, After and a two-word instead-of value; noAction and setDefault
 * hold the same text as in TriggerRule_Fields.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct TriggerType_Fields
	{
		public static readonly string Before = "Before";
		public static readonly string After = "After";
		public static readonly string InsteadOf = "Insead Of";
		public static readonly string noAction = "No Action";
		public static readonly string setDefault = "Set Default";
	}
}
