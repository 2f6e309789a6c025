/*
 * Yes, No or empty string choices for the close setting.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct Close_Fields
	{
		public static readonly string Empty = "";
		public static readonly string Yes = "Yes";
		public static readonly string No = "No";
	}
}
