namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary> <p>Title: ExecuteCommand</p>
	/// <p>@version 1.0</p>
	/// </summary>
	
	public class ExecuteCommand:ExecutionInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link ExecuteCommand}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 3;
		
		/// <returns> the {@link PrepareCommand} that is associated with this
		/// {@link ExecuteCommand}.
		/// @since 1.0
		/// </returns>

		virtual public PrepareCommand PrepareCommand
		{
			get
			{
				return prepareCommand;
			}
		}
		/// <summary>
		/// Private variable defining the {@link PrepareCommand} that will be required
		/// to execute anExecuteCommand.
		/// @since 1.0
		/// </summary>
		private PrepareCommand prepareCommand;

		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return ExecuteCommand.UNIQUE_BLOCK_CODE;
			}
		}
		
		/// <summary>
		/// {@link ExecuteCommand} constructor
		/// </summary>
		/// <param name="prepareCommand">the {@link PrepareCommand} that will be associated with
		/// this anExecuteCommand</param>
		public ExecuteCommand(PrepareCommand prepareCommand) : base()
		{
			// The execute block holds no command text of its own. The name and text come from the
			// associated prepare block, which is kept by reference.
			this.prepareCommand = prepareCommand;
		}
		
		/// <summary>
		/// {@link ExecuteCommand.accept}
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			// The visitor sees this block before its successors, so a visit follows chain order.
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
