/*
 * Delivers unique constraints through an IUniqueConstraintConsumer callback, not a returned
 * collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IUniqueConstraintHashMapEnumerable
	{
		void enumerate(IUniqueConstraintConsumer uniqueConstraintConsumer);
	}

}
