/*
 * Language name strings; VC holds VC++ and VB holds Visual Basic rather than their field names.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	public struct Language_Fields
	{
		public static readonly string Java = "Java";
		public static readonly string VC = "VC++";
		public static readonly string VB = "Visual Basic";
	}
}
