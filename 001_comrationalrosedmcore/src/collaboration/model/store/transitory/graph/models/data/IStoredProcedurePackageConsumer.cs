/*
 * Callback that receives stored procedure packages, one IStoredProcedurePackage per
 * consumeStoredProcedurePackage call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStoredProcedurePackageConsumer
	{
		void consumeStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage);
	}

}
