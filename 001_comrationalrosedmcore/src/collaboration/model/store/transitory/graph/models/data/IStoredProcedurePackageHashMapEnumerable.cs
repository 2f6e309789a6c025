/*
 * Delivers stored procedure packages through an IStoredProcedurePackageConsumer callback, not a
 * returned collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStoredProcedurePackageHashMapEnumerable
	{
		void enumerate(IStoredProcedurePackageConsumer storedProcedurePackageConsumer);
	}

}
