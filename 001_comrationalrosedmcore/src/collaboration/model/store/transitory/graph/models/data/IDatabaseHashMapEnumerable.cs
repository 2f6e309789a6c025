/*
 * Walks a database collection by passing its databases to an IDatabaseConsumer.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDatabaseHashMapEnumerable
	{
		void  enumerate(IDatabaseConsumer databaseConsumer);
	}
}
