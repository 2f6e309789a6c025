/*
 * Character encoding strings; ASCII, EBCDIC and UNICODE are upper case while None is mixed case,
 * beside an empty option.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct Encoding_Fields
	{
		public static readonly string Empty = "";
		public static readonly string Ascii = "ASCII";
		public static readonly string Ebcdic = "EBCDIC";
		public static readonly string Unicode = "UNICODE";
		public static readonly string None = "None";
	}
}
