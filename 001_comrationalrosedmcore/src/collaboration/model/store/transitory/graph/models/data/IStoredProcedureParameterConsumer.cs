/*
 * Callback that receives stored procedure parameters, one IStoredProcedureParameter per
 * consumeStoredProcedureParameter call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStoredProcedureParameterConsumer
	{
		void consumeStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter);
	}

}
