/*
 * String choices for data capture: empty, Changes or None, a subset of the audit values.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct DataCapture_Fields
	{
		public static readonly string Empty = "";
		public static readonly string Changes = "Changes";
		public static readonly string None = "None";
	}
}
