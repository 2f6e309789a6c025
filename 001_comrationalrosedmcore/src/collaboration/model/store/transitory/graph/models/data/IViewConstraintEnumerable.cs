/*
 * enumerate passes view constraints to the given consumer one call at a time and returns nothing
 * itself.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IViewConstraintEnumerable
	{
		void enumerate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraintConsumer viewConstraintConsumer);
	}
}
