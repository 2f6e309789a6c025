/*
 * Short and long spellings of the auxiliary type string.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct AuxType_Fields
	{
		public static readonly string Aux = "AUX";
		public static readonly string Auxiliary = "Auxiliary";
	}
}
