namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary> <p>Title: QueryCommand</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class QueryCommand:ExecuteCommand
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link QueryCommand}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 5;
		
		/// <summary> 
		/// {@link QueryCommand} constructor
		/// @since 1.0
		/// </summary>
		/// <param name="prepareCommand"> the {@link PrepareCommand} that will be associated with
		/// this queryCommand
		/// </param>
		public QueryCommand(PrepareCommand prepareCommand) : base(prepareCommand)
		{
		}
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return QueryCommand.UNIQUE_BLOCK_CODE;
			}
		}

		/// <summary>
		/// {@link QueryCommand.accept}
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			// The visit comes first and the pass follows. Visitors receive this as a QueryCommand,
			// not as its ExecuteCommand base.
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
