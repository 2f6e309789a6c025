/*
 * Delivers stored procedure parameters through an IStoredProcedureParameterConsumer callback, not
 * a returned collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStoredProcedureParameterHashMapEnumerable
	{
		void enumerate(IStoredProcedureParameterConsumer storedProcedureParameterConsumer);
	}

}
