/*
 * Rule strings; cascade, noAction and setDefault share their text with
 * CheckOptionType_Fields.Cascade and with TriggerType_Fields.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct TriggerRule_Fields
	{
		public static readonly string cascade = "Cascade";
		public static readonly string restrict = "Restrict";
		public static readonly string noAction = "No Action";
		public static readonly string setNull = "Set Null";
		public static readonly string setDefault = "Set Default";
	}
}
