namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary> <p>Title: ExecutionPathResultsTerminator</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class ExecutionPathResultsTerminator : ExecutionResultsInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link ExecutionPathResultsTerminator}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 100;
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return ExecutionPathResultsTerminator.UNIQUE_BLOCK_CODE;
			}
		}

		
		/// <summary>
		/// The {@link ExecutionPathResultsTerminator} is the terminating block for the
		/// current path, traversing the {@link ExecutionPathResultsDefinition} queue will be complete.
		/// @since 1.0
		/// </summary>
		/// <returns> <code>false</code>, no block follows the terminator </returns>
		public override bool hasMoreBlocks()
		{
			// Returning false stops both pass and find here, so a visitor traversal of the results
			// chain ends at this block.
			return false;
		}

		/// <summary>
		/// {@link ExecutionPathResultsTerminator.accept(ExecutionPathResultsVisitor)}
		/// </summary>
		/// <param name="executionPathResultsVisitor">
		/// </param>
		public override void  accept(IExecutionPathResultsVisitor executionPathResultsVisitor)
		{
			executionPathResultsVisitor.visit(this);
			pass(executionPathResultsVisitor);
		}
	}
}
