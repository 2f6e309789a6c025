/*
 * Two sbyte codes: AUXILIARY is 0 and AUX is 1.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct AuxTypeEnumeration_Fields
	{
		public const sbyte AUXILIARY = 0;
		public const sbyte AUX = 1;
	}
}
