/*
 * An empty abstract type with only a protected parameterless constructor.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel
{
	
	abstract class Aggregation
	{
		protected Aggregation()
		{
		}
	}
}
