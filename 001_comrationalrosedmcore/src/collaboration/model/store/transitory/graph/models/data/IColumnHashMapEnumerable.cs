/*
 * Walks a column collection by passing its columns to an IColumnConsumer.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IColumnHashMapEnumerable
	{
		void  enumerate(IColumnConsumer columnConsumer);
	}
}
