/*
 * Gathers stored procedure parameters into a list owned by the caller: each
 * consumeStoredProcedureParameter call appends its argument to that list in call order, so the
 * caller's list grows as parameters are delivered.
 */
using System.Collections;
using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;
using IStoredProcedureParameterConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameterConsumer;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class AdapterStoredProcedureParameterConsumer:IStoredProcedureParameterConsumer
	{
		private ArrayList m_storedProcedureParameterVector = null;
		
		
		/// <summary>
		/// Holds the given list itself, so a null list makes the first consume call throw.
		/// </summary>
		internal AdapterStoredProcedureParameterConsumer(ArrayList storedProcedureParameterVector)
		{
			m_storedProcedureParameterVector = storedProcedureParameterVector;
		}
		
		public virtual void  consumeStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter)
		{
			m_storedProcedureParameterVector.Add(storedProcedureParameter);
		}
	}
}
