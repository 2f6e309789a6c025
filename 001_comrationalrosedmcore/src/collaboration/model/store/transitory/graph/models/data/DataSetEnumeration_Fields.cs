/*
 * Sbyte codes 0 and 1 for two data set kinds.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct DataSetEnumeration_Fields
	{
		public const sbyte STOGROUP = 0;
		public const sbyte VCAT = 1;
	}
}
