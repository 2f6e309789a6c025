/*
 * Maps a transaction coordinator type code to a new coordinator.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	using VoidTransactionCoordinator = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.voidx.VoidTransactionCoordinator;
	public class TransactionCoordinatorFactory:ITransactionCoordinatorFactory
	{
		public virtual TransactionCoordinator createTransactionCoordinator(sbyte transactionCoordinatorType)
		{
			// Type 0 returns the void coordinator directly, and type 3 and every other value go to
			// the default. The default is itself the void coordinator, so every code yields a new
			// VoidTransactionCoordinator.
			switch (transactionCoordinatorType)
			{
				
				case 0: 
					return createVoidTransactionCoordinator();

				case 3: 
					return createDefaultTransactionCoordinator();
				
			}
			return createDefaultTransactionCoordinator();
		}
		
		private TransactionCoordinator createVoidTransactionCoordinator()
		{
			return new VoidTransactionCoordinator();
		}
		
		private TransactionCoordinator createDefaultTransactionCoordinator()
		{
			return createVoidTransactionCoordinator();
		}
	}
}
