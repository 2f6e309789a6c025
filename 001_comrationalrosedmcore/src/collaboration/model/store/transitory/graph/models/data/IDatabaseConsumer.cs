/*
 * A callback that receives databases one call at a time during enumeration.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDatabaseConsumer
	{
		void  consumeDatabase(IDatabase database);
	}
}
