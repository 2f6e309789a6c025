/*
 * Callback contract that receives one IStoredProcedure per consumeStoredProcedure call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStoredProcedureConsumer
	{
		void consumeStoredProcedure(IStoredProcedure storedProcedure);
	}
}
