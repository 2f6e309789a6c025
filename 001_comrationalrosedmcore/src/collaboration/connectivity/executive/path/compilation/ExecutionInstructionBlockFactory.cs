/*
 * Rebuilds execution instruction block objects from the flattened form that
 * ExecutionPathCompilationVisitor produces. The IExecutionPathState hands out the next block code
 * and the next values from each supporting stream. Each create method reads its fields in the same
 * order and from the same streams the matching visit method wrote them. Execute and query blocks
 * do not carry their own command text. They get it by looking up an already rebuilt prepare block
 * by name through IFindNamedExecutionInstructionBlock.
 */
using System;
using ExecutionInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionInstructionBlock;
using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
using ExecutionPathTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathTerminator;
using ExecuteCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteCommand;
using ExecuteParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteParameterizedCommand;
using IFindNamedExecutionInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.IFindNamedExecutionInstructionBlock;
using OpenSchema = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.OpenSchema;
using PrepareCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareCommand;
using PrepareParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareParameterizedCommand;
using QueryCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryCommand;
using QueryParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryParameterizedCommand;
using TransactionIdentity = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionIdentity;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// The ExecutionInstructionBlockFactory will take an ExecutionPathState and restore the 
	/// ExecutionInstructionBlock object that was de-compiled from the raw data.  It is a strict
	/// factory that produces expert objects based on the data provided including where it belongs
	/// in the queue.
	/// </summary>	
	/// <version>1.6</version>
	
	internal class ExecutionInstructionBlockFactory
	{
		
		/// <summary> Produces the execution instruction block object that was originally compiled as a raw
		/// version of itself.
		/// 
		/// </summary>
		/// <param name="executionPathState">the instruction block for the state of the execution results.
		/// 
		/// </param>
		/// <param name="findNamedExecutionInstructionBlock">finds named execution instruction blocks within a queue.
		/// 
		/// </param>
		/// <returns> an execution instruction block that was originally compiled as a raw data block.
		/// 
		/// </returns>
		internal virtual ExecutionInstructionBlock createExecutionInstructionBlock(IExecutionPathState executionPathState, IFindNamedExecutionInstructionBlock findNamedExecutionInstructionBlock)
		{
			// Reading the block code moves the state's block cursor forward by one. Each call
			// therefore consumes exactly one code, and the chosen create method then consumes that
			// block's supporting values.
			switch (executionPathState.getUniqueBlockCode())
			{
				
				case 0:  return createExecutionPathDefinition(executionPathState);
				
				case 1:  return createPrepareCommand(executionPathState);
				
				case 2:  return createPrepareParameterizedCommand(executionPathState);
				
				// Codes 3 to 6 also need the lookup object, because they resolve their prepare
				// block by name instead of reading the command text again.
				case 3:  return createExecuteCommand(executionPathState, findNamedExecutionInstructionBlock);
				
				case 4:  return createExecuteParameterizedCommand(executionPathState, findNamedExecutionInstructionBlock);
				
				case 5:  return createQueryCommand(executionPathState, findNamedExecutionInstructionBlock);
				
				case 6:  return createQueryParameterizedCommand(executionPathState, findNamedExecutionInstructionBlock);
				
				case 7:  return createOpenSchema(executionPathState);
				
				case 100:  return createExecutionPathTerminator(executionPathState);
				
				default: 						throw new ExecutionPathException("[ExecutionInstructionBlockFactory] Invalid execution instruction block code found in the decompilation phase!");
				
			}
		}
		
		/// <summary>
		/// The three string reads must stay in this order: name, connection string, then
		/// transaction identifier. This matches the order in which visit(ExecutionPathDefinition)
		/// appended them. The transaction status comes from the separate byte stream.
		/// </summary>
		private ExecutionPathDefinition createExecutionPathDefinition(IExecutionPathState executionPathState)
		{
			System.String executionPathDefinitionName = executionPathState.getSupportingStringData();
			System.String dataConnectionString = executionPathState.getSupportingStringData();
			TransactionIdentity transactionIdentity = new TransactionIdentity(executionPathState.getSupportingStringData(), executionPathState.getSupportingByteData());
			return new ExecutionPathDefinition(executionPathDefinitionName, dataConnectionString, transactionIdentity);
		}
		
		/// <summary>
		/// Each integer array is read as a count followed by that many values. A count of 0 gives
		/// null, so an empty array that was compiled comes back as null.
		/// </summary>
		private PrepareParameterizedCommand createPrepareParameterizedCommand(IExecutionPathState executionPathState)
		{
			System.String commandName = executionPathState.getSupportingStringData();
			System.String commandText = executionPathState.getSupportingStringData();
			int[] commandParameterType = executionPathState.getSupportingIntegerData();
			int[] commandParameterUsageOrder = executionPathState.getSupportingIntegerData();
			return new PrepareParameterizedCommand(commandName, commandText, commandParameterType, commandParameterUsageOrder);
		}
		
		private PrepareCommand createPrepareCommand(IExecutionPathState executionPathState)
		{
			System.String commandName = executionPathState.getSupportingStringData();
			System.String commandText = executionPathState.getSupportingStringData();
			return new PrepareCommand(commandName, commandText);
		}
		
		/// <summary>
		/// Restrictions come from the object stream and the schema type from the integer stream,
		/// each count-prefixed. The reads touch different streams, so only their order within each
		/// stream matters.
		/// </summary>
		private OpenSchema createOpenSchema(IExecutionPathState executionPathState)
		{
			System.Object[] restrictions = executionPathState.getSupportingObjectData();
			int[] schemaType = executionPathState.getSupportingIntegerData();
			return new OpenSchema(restrictions, schemaType);
		}
		
		private ExecuteCommand createExecuteCommand(IExecutionPathState executionPathState, IFindNamedExecutionInstructionBlock findNamedExecutionInstructionBlock)
		{
			return new ExecuteCommand(getPrepareCommand(executionPathState, findNamedExecutionInstructionBlock));
		}
		
		/// <summary>
		/// The parameter values are taken from the object stream before the prepare block name is
		/// taken from the string stream. Because these are separate cursors, this order has no
		/// effect on the result.
		/// </summary>
		private ExecuteParameterizedCommand createExecuteParameterizedCommand(IExecutionPathState executionPathState, IFindNamedExecutionInstructionBlock findNamedExecutionInstructionBlock)
		{
			System.Object[] commandParameterValues = executionPathState.getSupportingObjectData();
			return new ExecuteParameterizedCommand(getPrepareParameterizedCommand(executionPathState, findNamedExecutionInstructionBlock), commandParameterValues);
		}
		
		private QueryCommand createQueryCommand(IExecutionPathState executionPathState, IFindNamedExecutionInstructionBlock findNamedExecutionInstructionBlock)
		{
			return new QueryCommand(getPrepareCommand(executionPathState, findNamedExecutionInstructionBlock));
		}
		
		private QueryParameterizedCommand createQueryParameterizedCommand(IExecutionPathState executionPathState, IFindNamedExecutionInstructionBlock findNamedExecutionInstructionBlock)
		{
			System.Object[] commandParameterValues = executionPathState.getSupportingObjectData();
			return new QueryParameterizedCommand(getPrepareParameterizedCommand(executionPathState, findNamedExecutionInstructionBlock), commandParameterValues);
		}
		
		/// <summary>
		/// Reads one name from the string stream and asks the lookup for a block with code 1, which
		/// is the PrepareCommand code in the switch above. A null result passes through the cast as
		/// null. A block of another type makes the cast throw InvalidCastException.
		/// </summary>
		private PrepareCommand getPrepareCommand(IExecutionPathState executionPathState, IFindNamedExecutionInstructionBlock findNamedExecutionInstructionBlock)
		{
			System.String prepareCommandName = executionPathState.getSupportingStringData();
			return (PrepareCommand) findNamedExecutionInstructionBlock.find(1, prepareCommandName);
		}
		
		/// <summary>
		/// Same as getPrepareCommand, but it looks up code 2, the PrepareParameterizedCommand code.
		/// </summary>
		private PrepareParameterizedCommand getPrepareParameterizedCommand(IExecutionPathState executionPathState, IFindNamedExecutionInstructionBlock findNamedExecutionInstructionBlock)
		{
			System.String prepareParamterizedCommandName = executionPathState.getSupportingStringData();
			return (PrepareParameterizedCommand) findNamedExecutionInstructionBlock.find(2, prepareParamterizedCommandName);
		}
		
		/// <summary>
		/// A terminator carries no data, so it consumes nothing from the supporting streams.
		/// </summary>
		private ExecutionPathTerminator createExecutionPathTerminator(IExecutionPathState executionPathState)
		{
			return new ExecutionPathTerminator();
		}
	}
}
