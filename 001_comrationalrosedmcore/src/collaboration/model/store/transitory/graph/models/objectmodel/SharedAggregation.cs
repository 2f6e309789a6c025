/*
 * An empty subtype of Aggregation with only a parameterless constructor.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel
{
	class SharedAggregation:Aggregation
	{
		public SharedAggregation()
		{
		}
	}
}
