/*
 * Callback that receives tables, one ITable per consumeTable call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface ITableConsumer
	{
		void consumeTable(ITable table);
	}

}
