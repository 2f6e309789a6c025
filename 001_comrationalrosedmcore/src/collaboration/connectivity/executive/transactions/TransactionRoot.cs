/*
 * Base for the root object of a transaction, holding the identity it was created for.
 * removeTransactionRoot uses that identity as the map key, and the parameterless constructor
 * leaves it null.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	public abstract class TransactionRoot
	{
		public virtual ITransactionIdentity TransactionIdentity
		{
			get { return transactionIdentity; }
		}
		
		protected internal TransactionRoot()
		{
		}
		
		protected internal TransactionRoot(ITransactionIdentity transactionIdentity)
		{
			this.transactionIdentity = transactionIdentity;
		}

		protected internal ITransactionIdentity transactionIdentity;
	}
}
