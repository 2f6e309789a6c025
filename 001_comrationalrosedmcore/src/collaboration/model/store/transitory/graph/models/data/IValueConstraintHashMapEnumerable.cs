/*
 * Delivers value constraints through an IValueConstraintConsumer callback, not a returned
 * collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IValueConstraintHashMapEnumerable
	{
		void enumerate(IValueConstraintConsumer valueConstraintConsumer);
	}

}
