/*
 * Five sbyte codes, 0 to 4, for the GBPCache type setting; a zero-initialised sbyte reads as
 * EMPTY.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct GBPCacheTypeEnumeration_Fields
	{
		
		public const sbyte EMPTY = 0;
		
		public const sbyte CHANGED = 1;
		
		public const sbyte ALL = 2;
		
		public const sbyte SYSTEM = 3;
		
		public const sbyte NONE = 4;
	}
}
