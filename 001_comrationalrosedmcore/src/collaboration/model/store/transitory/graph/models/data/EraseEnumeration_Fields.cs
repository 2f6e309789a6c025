/*
 * Three sbyte codes; a zero-initialised sbyte field reads as EMPTY, not NO.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct EraseEnumeration_Fields
	{
		
		public const sbyte EMPTY = 0;
		
		public const sbyte NO = 1;
		
		public const sbyte YES = 2;
	}
}
