using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	/// <summary> Accepts the recordsets of an ExecutionPathResultsDefinitionQueue
	/// and walks each of them to its end.  The identity of the
	/// transaction under execution is accepted but not used.
	/// </summary>
	internal class ExecutionPathResultsAcceptor : IAcceptTransactionIdentity, IAcceptRecordsets
	{
		/// <summary>
		/// Every recordset is read through to EOF and nothing is kept. A null array or a null
		/// element throws.
		/// </summary>
		public virtual void  accept(ADODB.Recordset[] recordsets)
		{
			for (int i = 0; i < recordsets.Length; i++)
			{
				ADODB.Recordset recordset = recordsets[i];
				while (!recordset.EOF)
				{
					recordset.MoveNext();
				}
			}
		}
		public virtual void  accept(ITransactionIdentity transactionIdentity)
		{
		}
	}
}
