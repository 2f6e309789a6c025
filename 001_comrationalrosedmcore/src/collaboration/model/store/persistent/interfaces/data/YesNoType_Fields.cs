/*
 * Generic empty, Yes or No strings, the same texts as Close_Fields and Log_Fields.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct YesNoType_Fields
	{
		public static readonly string EMPTY = "";
		public static readonly string YES = "Yes";
		public static readonly string NO = "No";
	}
}
