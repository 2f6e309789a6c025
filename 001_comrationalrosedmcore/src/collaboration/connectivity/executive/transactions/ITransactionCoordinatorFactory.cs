namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	/// <summary>
	/// Creates a transaction coordinator for a type code of ITransactionCoordinatorFactory_Fields.
	/// </summary>
	public interface ITransactionCoordinatorFactory
	{
		TransactionCoordinator createTransactionCoordinator(sbyte transactionCoordinatorType);
	}
}
