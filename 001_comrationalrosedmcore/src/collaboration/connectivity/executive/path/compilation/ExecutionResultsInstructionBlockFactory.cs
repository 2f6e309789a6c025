using ExecutionResultsInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionResultsInstructionBlock;
using ExecutionPathResultsDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsDefinition;
using ExecutionPathResultsTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsTerminator;
using RecordsetProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.RecordsetProvider;
using ExceptionInformationProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExceptionInformationProvider;
using ExecutionInformationProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionInformationProvider;
using DecisionOutcomeProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.DecisionOutcomeProvider;

using TransactionIdentity = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionIdentity;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// The ExecutionResultsInstructionBlockFactory will take an IExecutionPathResultsState and 
	/// restore the ExecutionResultsInstructionBlock object that was de-compiled from the raw 
	/// execution results data.  It is a strict factory that produces expert objects based on 
	/// the data provided including where it belongs in the queue.
	/// </summary>	
	/// <version>1.6</version>
	
	internal class ExecutionResultsInstructionBlockFactory
	{
		
		/// <summary> Produces the execution results instruction block object that was originally compiled as a raw
		/// version of itself.
		/// 
		/// </summary>
		/// <param name="executionPathResultsState">the instruction block for the state of the execution results.
		/// 
		/// </param>
		/// <param name="findNamedExecutionResultsInstructionBlock">finds named execution resutls instruction blocks within a queue.
		/// 
		/// </param>
		/// <returns> an execution resutls instruction block that was originally compiled as a raw data block.
		/// 
		/// </returns>
		internal virtual ExecutionResultsInstructionBlock createExecutionResultsInstructionBlock(IExecutionPathResultsState executionPathResultsState, com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.IFindNamedExecutionResultsInstructionBlock findNamedExecutionResultsInstructionBlock)
		{
			// These codes must match the UniqueBlockCode values of the results blocks that the
			// results visitor records.
			switch (executionPathResultsState.getUniqueBlockCode())
			{
				
				case 0:  return createExecutionPathResultsDefinition(executionPathResultsState);
				
				case 1:  return createRecordsetProvider(executionPathResultsState);
				
				case 2:  return createExceptionInformationProvider(executionPathResultsState);
				
				// No case exists for 3, so a code of 3 falls to the default branch and throws.
				case 4:  return createExecutionInformationProvider(executionPathResultsState);
				
				case 100:  return createExecutionPathResultsTerminator(executionPathResultsState);
				
				default: 						throw new ExecutionPathException("[ExecutionInstructionBlockFactory] Invalid execution instruction block code found in the decompilation phase!");
				
			}
		}
		
		private ExecutionPathResultsDefinition createExecutionPathResultsDefinition(IExecutionPathResultsState executionPathResultsState)
		{
			// The identifier is read from the string stream and the status from the byte stream,
			// in the same pairing the visitor used.
			TransactionIdentity transactionIdentity = new TransactionIdentity(executionPathResultsState.getSupportingStringData(), executionPathResultsState.getSupportingByteData());
			return new ExecutionPathResultsDefinition(transactionIdentity);
		}
		
		private RecordsetProvider createRecordsetProvider(IExecutionPathResultsState executionPathResultsState)
		{
			return new RecordsetProvider(executionPathResultsState.getSupportingRecordsetData());
		}
		
		private ExceptionInformationProvider createExceptionInformationProvider(IExecutionPathResultsState executionPathResultsState)
		{
			// The C# evaluation order is left to right, so the first string read is the message
			// and the second is the detailed message, matching the write order.
			return new ExceptionInformationProvider(executionPathResultsState.getSupportingStringData(), executionPathResultsState.getSupportingStringData(), executionPathResultsState.getSupportingIntegerData());
		}
		
		private ExecutionInformationProvider createExecutionInformationProvider(IExecutionPathResultsState executionPathResultsState)
		{
			return new ExecutionInformationProvider();
		}
		
		private ExecutionPathResultsTerminator createExecutionPathResultsTerminator(IExecutionPathResultsState executionPathResultsState)
		{
			return new ExecutionPathResultsTerminator();
		}
	}
}
