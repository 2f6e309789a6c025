/*
 * String choices for the free setting: empty, FreePage or PctPage.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct Free_Fields
	{
		public static readonly string Empty = "";
		public static readonly string FreePage = "FreePage";
		public static readonly string PctPage = "PctPage";
	}
}
