/*
 * Sbyte codes under the same name as IColumn.GeneratedType; 0, the sbyte default, is NO_GENERATED.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct GeneratedTypeEnumeration_Fields
	{
		
		public const sbyte NO_GENERATED = 0;
		
		public const sbyte ALWAYS = 1;
		
		public const sbyte BY_DEFAULT = 2;
	}
}
