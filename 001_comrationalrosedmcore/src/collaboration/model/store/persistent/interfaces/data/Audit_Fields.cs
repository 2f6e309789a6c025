/*
 * Fixed string choices for an audit setting, as static readonly fields that callers store or
 * compare verbatim.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct Audit_Fields
	{
		public static readonly string Empty = "";
		public static readonly string All = "All";
		public static readonly string Changes = "Changes";
		public static readonly string None = "None";
	}
}
