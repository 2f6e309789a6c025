/*
 * Lets callers visit stored procedures by passing an IStoredProcedureConsumer to enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStoredProcedureHashMapEnumerable
	{
		void enumerate(IStoredProcedureConsumer storedProcedureConsumer);
	}
}
