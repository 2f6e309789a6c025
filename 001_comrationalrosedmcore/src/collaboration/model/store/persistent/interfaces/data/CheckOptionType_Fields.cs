/*
 * Check-option strings; the no-option member holds the word None, not an empty string.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct CheckOptionType_Fields
	{
		public static readonly string NoCheckOption = "None";
		public static readonly string Local = "Local";
		public static readonly string Cascade = "Cascade";
	}
}
