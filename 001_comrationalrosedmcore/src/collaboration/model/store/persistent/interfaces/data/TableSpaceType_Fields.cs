/*
 * Table-space type strings from several naming sets, such as SystemTemporary and UserTemporary
 * beside plain Temporary and Permanent, plus Long, Large, LOB and an empty option.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct TableSpaceType_Fields
	{
		public static readonly string Regular = "Regular";
		public static readonly string LOB = "LOB";
		public static readonly string SystemTemporary = "SystemTemporary";
		public static readonly string UserTemporary = "UserTemporary";
		public static readonly string Permanent = "Permanent";
		public static readonly string Temporary = "Temporary";
		public static readonly string Long = "Long";
		public static readonly string Large = "Large";
		public static readonly string Empty = "";
	}
}
