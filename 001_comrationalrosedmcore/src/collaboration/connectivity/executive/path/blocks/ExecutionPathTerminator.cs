namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary>
	/// <p>Title: ExecutionPathTerminator</p>
	/// <p>Description: The ExecutionPathTerminator will signal the ExecutionPathState object how to handle
	/// the end of the ExecutionPath while traversing through the blocks.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class ExecutionPathTerminator:ExecutionInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link ExecutionPathTerminator}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 100;
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return ExecutionPathTerminator.UNIQUE_BLOCK_CODE;
			}
		}

		/// <summary>
		/// The {@link ExecutionPathTerminator} is the terminating block for the
		/// {@link ExecutionPathState}, traversing the {@link ExecutionPathState} will be completed.
		/// </summary>
		/// <returns> <code>false</code>, no block follows the terminator </returns>
		public override bool hasMoreBlocks()
		{
			// Returning false stops pass and find, so traversal of the execution path ends at this
			// block even if a next block was set.
			return false;
		}
		
		/// <summary>
		/// {@link ExecutionPathTerminator.accept(ExecutionPathVisitor)}
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
