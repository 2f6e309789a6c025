/*
 * UNDEFINED is -1, below every non-negative source type code declared alongside it.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	
	public struct SourceTypeEnumeration_Fields
	{
		public const sbyte UNDEFINED = -1;
	}
}
