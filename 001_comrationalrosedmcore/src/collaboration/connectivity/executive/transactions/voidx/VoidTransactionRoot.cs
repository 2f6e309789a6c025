/*
 * Root for a void transaction. Each root creates its own VoidTransactionContext in the constructor
 * and forwards createInstance to it. VoidTransactionCoordinator uses this to build its response
 * visitor.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.voidx
{
	using TransactionRoot = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionRoot;
	using ITransactionIdentity = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity;
	
	public class VoidTransactionRoot:TransactionRoot
	{
		private VoidTransactionContext voidTransactionContext;
		
		public VoidTransactionRoot(ITransactionIdentity transactionIdentity):base(transactionIdentity)
		{
			this.voidTransactionContext = createVoidTransactionContext();
		}
		
		private VoidTransactionContext createVoidTransactionContext()
		{
			return new VoidTransactionContext();
		}
		
		/// <summary>
		/// Failures surface as TransactionCoordinatorException thrown by the context.
		/// </summary>
		public virtual object createInstance(string qualifiedClassName)
		{
			return voidTransactionContext.createInstance(qualifiedClassName);
		}
	}
}
