/*
 * By-value or by-reference containment strings, identical to the data and objectmodel copies.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	public struct Containment_Fields
	{
		public static readonly string byValue = "ByValue";
		public static readonly string byReference = "ByReference";
	}
}
