
/*
 * Parameter directions as sbyte codes 0 to 2; ENUMERATION_LENGTH (3) bounds them, and zero reads
 * as In.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct ParameterDirectionEnumeration_Fields
	{
		public const sbyte In = 0;
		public const sbyte Out = 1;
		public const sbyte In_Out = 2;
		public const sbyte ENUMERATION_LENGTH = 3;
	}
}
