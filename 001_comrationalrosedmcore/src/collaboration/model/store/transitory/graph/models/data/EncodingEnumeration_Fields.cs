/*
 * Sbyte codes for an encoding setting; EMPTY is 0, the default of an sbyte field.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct EncodingEnumeration_Fields
	{
		
		public const sbyte EMPTY = 0;
		
		public const sbyte ASCII = 1;
		
		public const sbyte EBCDIC = 2;
		
		public const sbyte UNICODE = 3;
	}
}
