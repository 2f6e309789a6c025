/*
 * Walks an execution path, runs each instruction block against a data access facade, and builds a
 * parallel chain of result blocks. The definition block opens the connection and the terminator
 * closes it. Every block in between calls prepare, execute, query or openSchema on the facade and
 * then appends one results block. Prepare and execute steps get an ExecutionInformationProvider,
 * query and schema steps get a RecordsetProvider that wraps the returned recordsets, and the
 * terminator gets an ExecutionPathResultsTerminator. The facade and the head of the results chain
 * must both be set before the first visit.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	using ExecutionResultsInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionResultsInstructionBlock;
	using PrepareCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareCommand;
	using PrepareParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareParameterizedCommand;
	using ExecuteCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteCommand;
	using ExecuteParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteParameterizedCommand;
	using QueryCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryCommand;
	using QueryParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryParameterizedCommand;
	using OpenSchema = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.OpenSchema;
	using ExecutionPathTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathTerminator;
	using DataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacade;
	using ExecutionInformationProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionInformationProvider;
	using ExecutionPathResultsTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsTerminator;
	using RecordsetProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.RecordsetProvider;
	using ExecutionPathResultsDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsDefinition;
	using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
	public class ExecutionPathResponseVisitor:IExecutionPathVisitor
	{
		private DataAccessFacade dataAccessFacade;
		
		/// <summary>
		/// Tail of the results chain. It starts at the ExecutionPathResultsDefinition head and
		/// moves forward with each appended block.
		/// </summary>
		private ExecutionResultsInstructionBlock currentExecutionResultsInstructionBlock;

		public virtual DataAccessFacade DataAccessFacade
		{
			set
			{
				this.dataAccessFacade = value;
			}			
		}
		public virtual ExecutionResultsInstructionBlock ExecutionResultsBlock
		{
			set
			{
				this.currentExecutionResultsInstructionBlock = value;
			}			
		}
		/// <summary>
		/// Appends by linking the new block after the current tail and then making it the tail, so
		/// blocks end up in the order the visits occur. For example, a prepare, a query and a
		/// terminator give head, information provider, recordset provider, terminator.
		/// </summary>
		private ExecutionResultsInstructionBlock NextResultsInstructionBlock
		{
			set
			{
				currentExecutionResultsInstructionBlock.setNextBlock(value);
				currentExecutionResultsInstructionBlock = value;
			}			
		}
		
		/// <summary>
		/// Leaves both fields null, so callers must set DataAccessFacade and ExecutionResultsBlock
		/// before the path is visited, as VoidTransactionCoordinator does.
		/// </summary>
		public ExecutionPathResponseVisitor()
		{
			/*Do nothing*/
		}
		
		public ExecutionPathResponseVisitor(DataAccessFacade dataAccessFacade, ExecutionPathResultsDefinition executionPathResultsDefinition)
		{
			this.dataAccessFacade = dataAccessFacade;
			currentExecutionResultsInstructionBlock = executionPathResultsDefinition;
		}
		
		public virtual void  visit(ExecutionPathDefinition executionPathDefinition)
		{
			// Adds no results block, so the results definition itself stays at the head of the
			// chain.
			dataAccessFacade.connect(executionPathDefinition.DataConnectionString);
		}
		
		public virtual void  visit(PrepareCommand prepareCommand)
		{
			dataAccessFacade.prepare(prepareCommand.CommandName, prepareCommand.CommandText);
			NextResultsInstructionBlock = createExecutionInformationProvider();
		}
		
		public virtual void visit(PrepareParameterizedCommand prepareParameterizedCommand)
		{
			dataAccessFacade.prepare(prepareParameterizedCommand.CommandName, prepareParameterizedCommand.CommandText, prepareParameterizedCommand.CommandParameterTypes, prepareParameterizedCommand.CommandParameterUsageOrder);
			NextResultsInstructionBlock = createExecutionInformationProvider();
		}
		
		public virtual void  visit(ExecuteCommand executeCommand)
		{
			dataAccessFacade.execute(executeCommand.PrepareCommand.CommandName);
			NextResultsInstructionBlock = createExecutionInformationProvider();
		}
		
		public virtual void  visit(ExecuteParameterizedCommand executeParameterizedCommand)
		{
			// The prepare block linked to this command must be a PrepareParameterizedCommand, or
			// the cast throws InvalidCastException. Its usage order is passed along with the
			// values, so the facade gets the same order that was given at prepare time.
			int[] parameterUsageOrder = ((PrepareParameterizedCommand) executeParameterizedCommand.PrepareCommand).CommandParameterUsageOrder;
			dataAccessFacade.execute(executeParameterizedCommand.PrepareCommand.CommandName, executeParameterizedCommand.CommandParameterValues, parameterUsageOrder);
			NextResultsInstructionBlock = createExecutionInformationProvider();
		}
		
		public virtual void  visit(QueryCommand queryCommand)
		{
			object[] recordsets = dataAccessFacade.query(queryCommand.PrepareCommand.CommandName);
			NextResultsInstructionBlock = createRecordsetProvider(recordsets);
		}
		
		public virtual void  visit(QueryParameterizedCommand queryParameterizedCommand)
		{
			int[] parameterUsageOrder = ((PrepareParameterizedCommand) queryParameterizedCommand.PrepareCommand).CommandParameterUsageOrder;
			object[] recordsets = dataAccessFacade.query(queryParameterizedCommand.PrepareCommand.CommandName, queryParameterizedCommand.CommandParameterValues, parameterUsageOrder);
			NextResultsInstructionBlock = createRecordsetProvider(recordsets);
		}
		
		public virtual void  visit(OpenSchema openSchema)
		{
			// Restrictions and schema type both come from the block. The recordsets the facade
			// returns are wrapped just as they are for a query.
			object[] recordsets = dataAccessFacade.openSchema(openSchema.RestrictionsArray, openSchema.GetSchemaType());
			NextResultsInstructionBlock = createRecordsetProvider(recordsets);
		}
		
		public virtual void  visit(ExecutionPathTerminator executionPathTerminator)
		{
			// Disconnects before appending the terminator, so the facade is closed once the last
			// block of the path has run.
			dataAccessFacade.disconnect();
			NextResultsInstructionBlock = createExecutionPathResultsTerminator();
		}
		
		private ExecutionInformationProvider createExecutionInformationProvider()
		{
			return new ExecutionInformationProvider();
		}
		private ExecutionPathResultsTerminator createExecutionPathResultsTerminator()
		{
			return new ExecutionPathResultsTerminator();
		}
		private RecordsetProvider createRecordsetProvider(object[] recordsets)
		{
			return new RecordsetProvider(recordsets);
		}
	}
}
