/*
 * Coordinator that runs execution paths without transactional control: commit and abort do
 * nothing, and respond just visits the path with an ExecutionPathResponseVisitor. Each call builds
 * a results chain headed by an ExecutionPathResultsDefinition for the root's identity. It then
 * points the visitor at the shared facade and at that head, and lets the definition's accept drive
 * the visits.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.voidx
{
	using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
	using ExecutionPathResponseVisitor = com.rational.rose.dm.core.collaboration.connectivity.executive.path.ExecutionPathResponseVisitor;
	using ExecutionPathResultsDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsDefinition;
	using DataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacade;
	
	public class VoidTransactionCoordinator:com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionCoordinator
	{
		protected internal override com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionRoot createTransactionRoot(com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity transactionIdentity)
		{
			return new VoidTransactionRoot(transactionIdentity);
		}
		
		protected internal override ExecutionPathResultsDefinition respond(ExecutionPathDefinition executionPathDefinition, com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionRoot transactionRoot, DataAccessFacade dataAccessFacade)
		{
			ExecutionPathResultsDefinition executionPathResultsDefinition = createExecutionPathResultsDefinition(transactionRoot.TransactionIdentity);
			
			// The visitor is created by name through the root's context, so it is built with its
			// parameterless constructor and needs both setters below before accept runs.
			ExecutionPathResponseVisitor executionPathResponseVisitor = createExecutionPathResponseVisitor((VoidTransactionRoot) transactionRoot);
			executionPathResponseVisitor.DataAccessFacade = (dataAccessFacade);
			executionPathResponseVisitor.ExecutionResultsBlock = (executionPathResultsDefinition);
			
			executionPathDefinition.accept(executionPathResponseVisitor);
			
			// Visits append their results after this head, so the returned object is the start of
			// the whole chain.
			return executionPathResultsDefinition;
		}

		protected internal override void commitTransaction(com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionRoot transactionRoot)
		{
		}
		
		protected internal override void abortTransaction(com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionRoot transactionRoot)
		{
		}
		
		private ExecutionPathResponseVisitor createExecutionPathResponseVisitor(VoidTransactionRoot voidTransactionRoot)
		{
			return (ExecutionPathResponseVisitor) voidTransactionRoot.createInstance("com.rational.rose.dm.core.collaboration.connectivity.executive.path.ExecutionPathResponseVisitor");
		}

		/// <summary>
		/// Passed to DataAccessFacadeFactory as the shared-storage flag when service builds the
		/// facade.
		/// </summary>
		protected internal override bool useSharedDataAccessFacadeStorage()
		{
			return true;
		}
	}
}
