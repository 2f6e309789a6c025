namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary>
	/// <p>Title: ExecutionInformationProvider</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class ExecutionInformationProvider : ExecutionResultsInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link ExecutionInformationProvider}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 4;
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return ExecutionInformationProvider.UNIQUE_BLOCK_CODE;
			}
		}

		/// <summary>
		/// {@link ExecutionInformationProvider.accept(ExecutionPathResultsVisitor)}
		/// </summary>
		/// <param name="executionPathResultsVisitor">
		/// </param>
		public override void  accept(IExecutionPathResultsVisitor executionPathResultsVisitor)
		{
			// The visit comes first and the pass follows, keeping chain order for the results
			// visitor.
			executionPathResultsVisitor.visit(this);
			pass(executionPathResultsVisitor);
		}
	}
}
