/*
 * Delivers tables through an ITableConsumer callback, not a returned collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface ITableHashMapEnumerable
	{
		void enumerate(ITableConsumer tableConsumer);
	}

}
