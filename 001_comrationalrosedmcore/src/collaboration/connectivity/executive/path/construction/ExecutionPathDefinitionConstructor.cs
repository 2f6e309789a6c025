/*
 * Builds an execution path as a linked chain of instruction blocks. construct creates the
 * ExecutionPathDefinition head from the stored name, connection string and transaction identity,
 * then links whatever populateExecutionPath returns after it. Subclasses supply that method and
 * assemble the prepare, execute or query, and terminator blocks through the create helpers. Each
 * helper is virtual, so a subclass can substitute its own block types.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.construction
{
	using System;
	using ExecutionInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionInstructionBlock;
	using ExecuteCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteCommand;
	using ExecuteParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteParameterizedCommand;
	using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
	using ExecutionPathTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathTerminator;
	using PrepareCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareCommand;
	using PrepareParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareParameterizedCommand;
	using QueryCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryCommand;
	using QueryParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryParameterizedCommand;
	using ITransactionIdentity = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity;
	public abstract class ExecutionPathDefinitionConstructor
	{
		/// <summary>
		/// Selects the query branch. SimpleExecutionPathDefinitionConstructor treats any value
		/// other than NOT_EXPECTING_RETURN_RECORDSETS the same way.
		/// </summary>
		public const sbyte EXPECTING_RETURN_RECORDSETS = 0;
		public const sbyte NOT_EXPECTING_RETURN_RECORDSETS = 1;

		internal string executionPathDefinitionName;
		internal string dataConnectionString;
		internal ITransactionIdentity transactionIdentity;
		/// <summary>
		/// Holds one of the two constants above. It decides whether the built path does its work
		/// with an execute block or a query block.
		/// </summary>
		internal sbyte recordsetExpectation;

		public ExecutionPathDefinitionConstructor(string executionPathDefinitionName, ITransactionIdentity transactionIdentity)
		{
			this.executionPathDefinitionName = executionPathDefinitionName;
			this.transactionIdentity = transactionIdentity;
			// Without a connection string argument, the head block gets this fixed text and the
			// path defaults to not expecting recordsets.
			this.dataConnectionString = "Undefined Data Connection String";
			this.recordsetExpectation = NOT_EXPECTING_RETURN_RECORDSETS;
		}

		public ExecutionPathDefinitionConstructor(string executionPathDefinitionName, ITransactionIdentity transactionIdentity, string dataConnectionString, sbyte recordsetExpectation)
		{
			this.executionPathDefinitionName = executionPathDefinitionName;
			this.transactionIdentity = transactionIdentity;
			this.dataConnectionString = dataConnectionString;
			this.recordsetExpectation = recordsetExpectation;
		}

		/// <summary>
		/// Each call builds a new head and calls populateExecutionPath again, so repeated calls
		/// return separate head blocks.
		/// </summary>
		public virtual ExecutionPathDefinition construct()
		{
			ExecutionPathDefinition executionPathDefinition = new ExecutionPathDefinition(executionPathDefinitionName, dataConnectionString, transactionIdentity);
			// The head carries only connection and transaction data. Every instruction block hangs
			// off it through setNextBlock.
			executionPathDefinition.setNextBlock(populateExecutionPath());
			return executionPathDefinition;
		}

		/// <summary>
		/// Returns the first block after the head. In the shown subclass the returned chain ends in
		/// an ExecutionPathTerminator, which is the block on which ExecutionPathResponseVisitor
		/// disconnects.
		/// </summary>
		public abstract ExecutionInstructionBlock populateExecutionPath();

		internal virtual PrepareParameterizedCommand createPrepareParameterizedCommand(string commandName, string commandText, int[] commandParameterTypes, int[] commandParameterUsageOrder)
		{
			return new PrepareParameterizedCommand(commandName, commandText, commandParameterTypes, commandParameterUsageOrder);
		}
		internal virtual PrepareCommand createPrepareCommand(string commandName, string commandText)
		{
			return new PrepareCommand(commandName, commandText);
		}
		internal virtual ExecuteCommand createExecuteCommand(PrepareCommand prepareCommand)
		{
			return new ExecuteCommand(prepareCommand);
		}
		internal virtual ExecuteParameterizedCommand createExecuteParameterizedCommand(PrepareParameterizedCommand prepareParameterizedCommand, object[] commandParameterValues)
		{
			return new ExecuteParameterizedCommand(prepareParameterizedCommand, commandParameterValues);
		}
		internal virtual QueryCommand createQueryCommand(PrepareCommand prepareCommand)
		{
			return new QueryCommand(prepareCommand);
		}
		internal virtual QueryParameterizedCommand createQueryParameterizedCommand(PrepareParameterizedCommand prepareParameterizedCommand, object[] commandParameterValues)
		{
			return new QueryParameterizedCommand(prepareParameterizedCommand, commandParameterValues);
		}
		internal virtual ExecutionPathTerminator createExecutionPathTerminator()
		{
			return new ExecutionPathTerminator();
		}
	}
}
