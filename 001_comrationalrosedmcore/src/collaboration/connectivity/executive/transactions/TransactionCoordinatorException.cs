/*
 * Unchecked exception with only a message. VoidTransactionContext throws it when an object cannot
 * be created.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	using System;
	public class TransactionCoordinatorException:System.SystemException
	{
		public TransactionCoordinatorException(string detailedString):base(detailedString)
		{
		}
	}
}
