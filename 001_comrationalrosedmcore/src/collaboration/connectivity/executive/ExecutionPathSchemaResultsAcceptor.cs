using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	/// <summary>
	/// Keeps one recordset per accept call, in order of arrival, up to the count given at
	/// construction.
	/// </summary>
	public class ExecutionPathSchemaResultsAcceptor:IAcceptRecordsets, IAcceptTransactionIdentity
	{
		/// <summary>
		/// An array of recordset which have been retrieved from stored procedure.
		/// </summary>
		protected internal ADODB.Recordset[] rs = null;
		
		/// <summary>
		/// The number of recordsets stored in the array so far.
		/// </summary>
		protected internal int size = 0;
		
		/// <summary>
		/// Size of an recordsets array.  The array would normally contain
		/// all the recordsets returned from stored-procedures.
		/// </summary>
		private int numberOfRecordset = 0;
		
		/// <summary> Constructor taking the number of recordsets as an argument.
		/// 
		/// </summary>
		/// <param name="numOfRecordset">the number of recordsets to be stored.
		/// </param>
		public ExecutionPathSchemaResultsAcceptor(int numOfRecordset)
		{
			numberOfRecordset = numOfRecordset;
		}
		
		/// <summary> Accepts the recordsets which have been returned from stored procedure(s),
		/// and store them in the array specified by the number of recordsets.
		/// 
		/// </summary>
		/// <param name="recordsets">an array of recordset.
		/// </param>
		public virtual void  accept(ADODB.Recordset[] recordsets)
		{
			// The array is made on the first call, so getRecordset returns null until then.
			if (rs == null)
				rs = new ADODB.Recordset[numberOfRecordset];
			// Only the first recordset of each batch is kept. The store happens before size is
			// raised, so each slot index equals the number of calls before it. For a count of 2, a
			// third call indexes 2 and throws.
			setRecordset(recordsets[0]);
			size++;
		}
		
		/// <summary> Accept unique transaction connection.  No used in this adaptation at the time.
		/// 
		/// </summary>
		/// <param name="transactionIdentity">
		/// </param>
		public virtual void  accept(ITransactionIdentity transactionIdentity)
		{
		}
		
		/// <summary> Returns the array of recordset(s).
		/// 
		/// </summary>
		/// <returns> ADODB.Recordset[] an array of recordset(s).
		/// 
		/// </returns>
		public virtual ADODB.Recordset[] getRecordset()
		{
			return rs;
		}
		
		/// <summary> Stores recordset to array rs[].  
		/// 
		/// </summary>
		/// <param name="recordset">ADODB.Recordset.
		/// </param>
		protected internal virtual void  setRecordset(ADODB.Recordset recordset)
		{
			rs[size] = recordset;
		}
	}
}
