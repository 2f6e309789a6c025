/*
 * Builds the shortest working path: one prepare block for a single command text, then either an
 * execute or a query block, then a terminator. The command text also serves as the command name,
 * which the later execute and query blocks use to refer back to the prepared command.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.construction
{
	using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
	using ExecutionInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionInstructionBlock;
	using ExecuteCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteCommand;
	using QueryCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryCommand;
	using PrepareCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareCommand;
	using ExecutionPathTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathTerminator;
	using ITransactionIdentity = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity;
	public class SimpleExecutionPathDefinitionConstructor:ExecutionPathDefinitionConstructor
	{
		/// <summary>
		/// Builds a fresh PrepareCommand on every read. populateExecutionPath reads it once, so the
		/// same prepare block is both linked into the chain and handed to the execute or query
		/// block.
		/// </summary>
		internal virtual PrepareCommand PrepareCommand
		{
			get { return createPrepareCommand(commandText, commandText); }
		}

		internal string commandText;

		public SimpleExecutionPathDefinitionConstructor(string executionPathDefinitionName, ITransactionIdentity transactionIdentity, string dataConnectionString, string commandText, sbyte recordsetExpectation):base(executionPathDefinitionName, transactionIdentity, dataConnectionString, recordsetExpectation)
		{
			this.commandText = commandText;
		}

		public override ExecutionInstructionBlock populateExecutionPath()
		{
			ExecuteCommand executeCommand;
			
			PrepareCommand prepareCommand = this.PrepareCommand;
			
			// Only NOT_EXPECTING_RETURN_RECORDSETS picks execute; any other value, including
			// EXPECTING_RETURN_RECORDSETS, picks query. A QueryCommand fits in an ExecuteCommand
			// variable because it derives from it. For example, an expectation of 1 gives prepare,
			// execute, terminator, and 0 gives prepare, query, terminator.
			if (recordsetExpectation == ExecutionPathDefinitionConstructor.NOT_EXPECTING_RETURN_RECORDSETS)
				executeCommand = getExecuteCommand(prepareCommand);
			else
				executeCommand = getQueryCommand(prepareCommand);
			prepareCommand.setNextBlock(executeCommand);
			executeCommand.setNextBlock(new ExecutionPathTerminator());
			
			return prepareCommand;
		}

		internal virtual ExecuteCommand getExecuteCommand(PrepareCommand prepareCommand)
		{
			return createExecuteCommand(prepareCommand);
		}
		internal virtual QueryCommand getQueryCommand(PrepareCommand prepareCommand)
		{
			return createQueryCommand(prepareCommand);
		}
	}
}
