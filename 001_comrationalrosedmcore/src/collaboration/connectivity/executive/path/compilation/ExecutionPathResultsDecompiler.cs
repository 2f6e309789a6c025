namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	using System;
	using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;
	
	/// <summary>
	/// <p>Title: ExecutionPathResultsDecompiler</p>
	/// <p>Description: Abstract class that handles the default behavior for decompiling an
	/// ExecutionPathResultsDefinitionQueue and determining each ExecutionResultsInstructionBlock.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	
	public abstract class ExecutionPathResultsDecompiler
	{
		/// <summary>
		/// {@link ExecutionResultsInstructionBlockFactory} which will be responsible for the creation of 
		/// each {@link ExecutionResultsInstructionBlock}
		/// @since 1.0
		/// </summary>
		private ExecutionResultsInstructionBlockFactory executionResultsInstructionBlockFactory;
		/// <summary>
		/// {@link ExecutionPathResultsDefinitionQueue} which will hold the results of the decompiled contents
		/// @since 1.0
		/// </summary>
		private ExecutionPathResultsDefinitionQueue executionPathResultsDefinitionQueue;
		
		/// <summary> {@link ExecutionPathResultsDecompiler} constructor that will instantiate the private variables to their defaults.
		/// @since 1.0
		/// </summary>
		internal ExecutionPathResultsDecompiler()
		{
			executionResultsInstructionBlockFactory = new ExecutionResultsInstructionBlockFactory();
			executionPathResultsDefinitionQueue = new ExecutionPathResultsDefinitionQueue();
		}
		
		/// <param name="compiledExecutionResultsInstructionBlocks">
		/// </param>
		/// <param name="supportingStringData">
		/// </param>
		/// <param name="supportingIntegerData">
		/// </param>
		/// <param name="supportingByteData">
		/// </param>
		/// <param name="supportingRecordsetData">
		/// </param>
		internal virtual ExecutionPathResultsDefinitionQueue decompile(sbyte[] compiledExecutionResultsInstructionBlocks, System.String[] supportingStringData, int[] supportingIntegerData, sbyte[] supportingByteData, ADODB.Recordset[] supportingRecordsetData)
		{
			// Empty compiled bytes return the shared queue unchanged, and no state or first block
			// is created.
			if (compiledExecutionResultsInstructionBlocks.Length == 0)
				return executionPathResultsDefinitionQueue;
			ExecutionResultsInstructionBlock startBlock, workingBlock;
			ExecutionPathResultsState eps = new ExecutionPathResultsState(compiledExecutionResultsInstructionBlocks, supportingStringData, supportingIntegerData, supportingByteData, supportingRecordsetData);
			// The first block gets a finder that always throws, so it cannot refer to a named
			// block. It is expected to be an ExecutionPathResultsDefinition.
			startBlock = getFirstExecutionResultsInstructionBlock(eps);
			workingBlock = startBlock;
			while (eps.hasMoreExecutionResultsInstructionBlocks())
			{
				// The current chain head serves as the finder, so new blocks can look up named
				// blocks earlier in the same results chain.
				ExecutionResultsInstructionBlock lastExecutionPathDefinition = executionResultsInstructionBlockFactory.createExecutionResultsInstructionBlock(eps, workingBlock);
				// A head block closes the previous chain, and every other block is appended to the
				// current tail.
				if (!lastExecutionPathDefinition.FirstBlock)
				{
					startBlock.setNextBlock(lastExecutionPathDefinition);
					startBlock = startBlock.getNextBlock();
				}
				else
				{
					addExecutionPathDefinitionToQueue(workingBlock);
					workingBlock = lastExecutionPathDefinition;
					startBlock = lastExecutionPathDefinition;
				}
			}
			// The final chain has no following head, so it is queued here. Repeated calls on the
			// same instance add to the same queue.
			addExecutionPathDefinitionToQueue(workingBlock);
			return executionPathResultsDefinitionQueue;
		}
		
		/// <summary> Private method that will add the <code>executionInstructionBlock</code> to the
		/// {@link ExecutionPathResultsDefinitionQueue}.
		/// @since 1.0
		/// </summary>
		/// <param name="executionInstructionBlock">
		/// </param>
		private void  addExecutionPathDefinitionToQueue(ExecutionResultsInstructionBlock executionInstructionBlock)
		{
			// The cast throws InvalidCastException if a chain does not begin with an
			// ExecutionPathResultsDefinition.
			executionPathResultsDefinitionQueue.push((ExecutionPathResultsDefinition) executionInstructionBlock);
		}
		/// <returns> ExecutionResultsInstructionBlock which is the first block in
		/// {@link ExecutionPathResultsDefinitionQueue}.
		/// @since 1.0
		/// </returns>
		/// <param name="executionPathResultsState">
		/// </param>
		private ExecutionResultsInstructionBlock getFirstExecutionResultsInstructionBlock(IExecutionPathResultsState executionPathResultsState)
		{
			return executionResultsInstructionBlockFactory.createExecutionResultsInstructionBlock(executionPathResultsState, new AnonymousClassIFindNamedExecutionResultsInstructionBlock(this));
		}
		class AnonymousClassIFindNamedExecutionResultsInstructionBlock : IFindNamedExecutionResultsInstructionBlock
		{
			public AnonymousClassIFindNamedExecutionResultsInstructionBlock(ExecutionPathResultsDecompiler enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ExecutionPathResultsDecompiler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ExecutionPathResultsDecompiler enclosingInstance;
			public ExecutionPathResultsDecompiler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual ExecutionResultsInstructionBlock find(sbyte uniqueBlockCode, System.String namedInstance)
			{
				// Any lookup from the first results block fails, because no chain has been built
				// yet.
				throw new ExecutionPathException("[ExecutionPathResultsDecompiler] No execution path results definition has been created yet!");
			}
		}
	}
}
