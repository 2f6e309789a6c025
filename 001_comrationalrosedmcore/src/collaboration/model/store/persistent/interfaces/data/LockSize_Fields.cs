/*
 * Upper-case lock size keywords, from ANY and TABLESPACE through TABLE, PAGE and ROW to LOB, plus
 * an empty option.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct LockSize_Fields
	{
		public static readonly string Empty = "";
		public static readonly string Any = "ANY";
		public static readonly string Tablespace = "TABLESPACE";
		public static readonly string Table = "TABLE";
		public static readonly string Page = "PAGE";
		public static readonly string Row = "ROW";
		public static readonly string LOB = "LOB";
	}
}
