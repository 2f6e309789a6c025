/*
 * Adds parameters to the simple path. The prepare block becomes a PrepareParameterizedCommand that
 * carries parameter types and usage order, and the execute or query block becomes its
 * parameterized counterpart that carries the values. The base class's populateExecutionPath still
 * builds the chain and reaches these overrides through the virtual property and methods.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.construction
{
	using PrepareParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareParameterizedCommand;
	using ExecuteCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteCommand;
	using QueryCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryCommand;
	using PrepareCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareCommand;
	using ITransactionIdentity = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity;
	public class SimpleParameterizedExecutionPathDefinitionConstructor:SimpleExecutionPathDefinitionConstructor
	{
		/// <summary>
		/// Reads fields that this constructor sets only after the base constructor returns. That
		/// works because the property is read only from populateExecutionPath, which runs after
		/// construction.
		/// </summary>
		internal override PrepareCommand PrepareCommand
		{
			get { return createPrepareParameterizedCommand(commandText, commandText, commandParameterTypes, commandParameterUsageOrder); }
		}

		/// <summary>
		/// Values go only to the execute or query block. Types and usage order go to the prepare
		/// block.
		/// </summary>
		private object[] commandParameterValues;
		private int[] commandParameterTypes;
		private int[] commandParameterUsageOrder;
		
		public SimpleParameterizedExecutionPathDefinitionConstructor(string executionPathDefinitionName, ITransactionIdentity transactionIdentity, string dataConnectionString, string commandText, object[] commandParameterValues, int[] commandParameterTypes, int[] commandParameterUsageOrder, sbyte recordsetExpectation):base(executionPathDefinitionName, transactionIdentity, dataConnectionString, commandText, recordsetExpectation)
		{
			this.commandParameterValues = commandParameterValues;
			this.commandParameterTypes = commandParameterTypes;
			this.commandParameterUsageOrder = commandParameterUsageOrder;
		}

		internal override ExecuteCommand getExecuteCommand(PrepareCommand prepareCommand)
		{
			// The cast holds because populateExecutionPath passes in the block built by the
			// overridden PrepareCommand property.
			return createExecuteParameterizedCommand((PrepareParameterizedCommand) prepareCommand, commandParameterValues);
		}

		internal override QueryCommand getQueryCommand(PrepareCommand prepareCommand)
		{
			return createQueryParameterizedCommand((PrepareParameterizedCommand) prepareCommand, commandParameterValues);
		}
	}
}
