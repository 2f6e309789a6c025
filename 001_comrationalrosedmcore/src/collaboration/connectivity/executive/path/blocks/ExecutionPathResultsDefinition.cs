namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;
	
	/// <summary> <p>Title: ExecutionPathResultsDefinition</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class ExecutionPathResultsDefinition:ExecutionResultsInstructionBlock
	{
		/// <returns> the {@link ITransactionIdentity} that the associated with the {@link ExecutionPathResultsDefinition}
		/// @since 1.0
		/// </returns>

		virtual public ITransactionIdentity TransactionIdentity
		{
			get
			{
				return transactionIdentity;
			}
		}
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link ExecutionPathResultsDefinition}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 0;
		/// <summary> A private variable that associates an {@link ITransactionIdentity} to the
		/// {@link ExecutionPathResultsDefinition}.
		/// @since 1.0
		/// </summary>
		private ITransactionIdentity transactionIdentity;
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return ExecutionPathResultsDefinition.UNIQUE_BLOCK_CODE;
			}
		}
		public override bool FirstBlock
		{
			get
			{
				return true;
			}
			
		}

		/// <summary>
		/// {@link ExecutionPathResultsDefinition} constructor
		/// @since 1.0
		/// </summary>
		/// <param name="transactionIdentity">
		/// </param>
		public ExecutionPathResultsDefinition(ITransactionIdentity transactionIdentity):base()
		{
			// The identity is stored as given and may be null.
			this.transactionIdentity = transactionIdentity;
		}
		
		/// <summary>
		/// {@link ExecutionPathResultsDefinition.accept(ExecutionPathResultsVisitor)}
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
