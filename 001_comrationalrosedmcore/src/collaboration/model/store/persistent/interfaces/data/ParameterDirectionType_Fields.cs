/*
 * Parameter direction strings; the two-way value is In Out with a space.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct ParameterDirectionType_Fields
	{
		public static readonly string In = "In";
		public static readonly string Out = "Out";
		public static readonly string In_Out = "In Out";
	}
}
