/*
 * Collects columns handed to consumeColumn by appending each one to a list the caller supplies, so
 * the caller reads the gathered columns from its own list afterwards.
 */
using System.Collections;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class AdapterColumnConsumer:IColumnConsumer
	{
		private ArrayList m_columnVector = null;
		
		
		/// <summary>
		/// Keeps the caller's list itself, not a copy.
		/// </summary>
		internal AdapterColumnConsumer(ArrayList columnVector)
		{
			m_columnVector = columnVector;
		}
		
		public virtual void  consumeColumn(IColumn column)
		{
			m_columnVector.Add(column);
		}
	}
}
