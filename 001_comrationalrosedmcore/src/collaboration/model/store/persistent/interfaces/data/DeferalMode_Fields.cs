/*
 * The two deferral mode strings, the negative one written as two words.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct DeferalMode_Fields
	{
		public static readonly string Deferable = "Deferable";
		public static readonly string NotDeferable = "Not Deferable";
	}
}
