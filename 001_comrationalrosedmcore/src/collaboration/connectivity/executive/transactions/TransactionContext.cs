/*
 * Empty abstract base for transaction contexts. VoidTransactionContext derives from it.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	public abstract class TransactionContext
	{
	}
}
