namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	using System;
	using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;
	
	/// <summary> <p>Title: ExecutionPathDecompiler</p>
	/// <p>Description: Abstract class that handles the default behavior for decompiling an
	/// ExecutionPathDefinitionQueue and determining each execution instruction block.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	
	public abstract class ExecutionPathDecompiler
	{
		/// <summary>
		/// {@link ExecutionInstructionBlockFactory} which will be responsible for the creation of 
		/// each {@link ExecutionInstructionBlock}
		/// @since 1.0
		/// </summary>
		private ExecutionInstructionBlockFactory executionInstructionBlockFactory;
		/// <summary>
		/// {@link ExecutionPathDefinitionQueue} which will hold the results of the decompiled contents
		/// @since 1.0
		/// </summary>
		private ExecutionPathDefinitionQueue executionPathDefinitionQueue;
		
		/// <summary> {@link ExecutionPathDecompiler} constructor that will instantiate the private variables to their defaults.
		/// @since 1.0
		/// </summary>
		internal ExecutionPathDecompiler()
		{
			executionInstructionBlockFactory = new ExecutionInstructionBlockFactory();
			executionPathDefinitionQueue = new ExecutionPathDefinitionQueue();
		}
		
		/// <param name="transactionCoordinatorType">
		/// </param>
		/// <param name="dataAccessFacadeType">
		/// </param>
		/// <param name="compiledExecutionInstructionBlocks">
		/// </param>
		/// <param name="supportingStringData">
		/// </param>
		/// <param name="supportingIntegerData">
		/// </param>
		/// <param name="supportingByteData">
		/// </param>
		/// <param name="supportingObjectData">
		/// </param>
		internal virtual ExecutionPathDefinitionQueue decompile(sbyte transactionCoordinatorType, sbyte dataAccessFacadeType, sbyte[] compiledExecutionInstructionBlocks, System.String[] supportingStringData, int[] supportingIntegerData, sbyte[] supportingByteData, System.Object[] supportingObjectData)
		{
			// The header types are written onto the shared queue before any blocks are read.
			executionPathDefinitionQueue.TransactionCoordinatorType = transactionCoordinatorType;
			executionPathDefinitionQueue.DataAccessFacadeType = dataAccessFacadeType;
			ExecutionInstructionBlock startBlock, workingBlock;
			// The state wraps the compiled bytes and supporting arrays, and the factory reads from
			// it as blocks are created.
			ExecutionPathState eps = new ExecutionPathState(compiledExecutionInstructionBlocks, supportingStringData, supportingIntegerData, supportingByteData, supportingObjectData);
			// The first block is created with a finder that always throws, so it cannot refer to
			// an earlier named block. It is expected to be an ExecutionPathDefinition.
			startBlock = getFirstExecutionInstructionBlock(eps);
			workingBlock = startBlock;
			while (eps.hasMoreExecutionInstructionBlocks())
			{
				// The current chain head is passed as the finder, so a new block can look up named
				// blocks earlier in the same chain.
				ExecutionInstructionBlock lastExecutionPathDefinition = executionInstructionBlockFactory.createExecutionInstructionBlock(eps, workingBlock);
				if (!lastExecutionPathDefinition.FirstBlock)
				{
					// Non-head blocks are appended after the current tail, and the tail then moves
					// forward.
					startBlock.setNextBlock(lastExecutionPathDefinition);
					startBlock = startBlock.getNextBlock();
				}
				else
				{
					// A new head finishes the previous chain, which is queued before the working
					// head switches.
					addExecutionPathDefinitionToQueue(workingBlock);
					workingBlock = lastExecutionPathDefinition;
					startBlock = lastExecutionPathDefinition;
				}
			}
			addExecutionPathDefinitionToQueue(workingBlock);
			return executionPathDefinitionQueue;
		}
		
		/// <summary> Private method that will add the <code>executionInstructionBlock</code> to the
		/// {@link ExecutionPathDefinitionQueue}.
		/// @since 1.0
		/// </summary>
		/// <param name="executionInstructionBlock">
		/// </param>
		private void  addExecutionPathDefinitionToQueue(ExecutionInstructionBlock executionInstructionBlock)
		{
			// The cast throws InvalidCastException if a chain does not begin with an
			// ExecutionPathDefinition.
			executionPathDefinitionQueue.push((ExecutionPathDefinition) executionInstructionBlock);
		}
		/// <returns> the first execution instruction block, which will be the first block
		/// in {@link ExecutionPathDefinitionQueue}.
		/// @since 1.0
		/// </returns>
		/// <param name="executionPathState">
		/// </param>
		private ExecutionInstructionBlock getFirstExecutionInstructionBlock(IExecutionPathState executionPathState)
		{
			return executionInstructionBlockFactory.createExecutionInstructionBlock(executionPathState, new AnonymousClassIFindNamedExecutionInstructionBlock(this));
		}
		class AnonymousClassIFindNamedExecutionInstructionBlock : IFindNamedExecutionInstructionBlock
		{
			public AnonymousClassIFindNamedExecutionInstructionBlock(ExecutionPathDecompiler enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ExecutionPathDecompiler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ExecutionPathDecompiler enclosingInstance;
			public ExecutionPathDecompiler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual ExecutionInstructionBlock find(sbyte uniqueBlockCode, System.String namedInstance)
			{
				// This finder is used only for the first block, before any chain exists, so any
				// lookup from it fails.
				throw new ExecutionPathException("[ExecutionPathDecompiler] No execution path definition has been created yet!");
			}
		}
	}
}
