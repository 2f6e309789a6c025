using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	/// <summary>
	/// This interface provides the ability to accept an ITransactionIdentity instance.
	/// </summary>
	public interface IAcceptTransactionIdentity
	{
		/// <summary>
		/// Another accept overload. It differs from the recordset and visitor acceptors only by
		/// parameter type.
		/// </summary>
		void accept(ITransactionIdentity transactionIdentity);
	}
}
