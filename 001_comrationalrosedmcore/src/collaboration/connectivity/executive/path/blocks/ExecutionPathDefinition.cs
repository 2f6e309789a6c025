namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;
	
	/// <summary> <p>Title: ExecutionPathDefinition</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class ExecutionPathDefinition:ExecutionInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link ExecutionPathDefinition}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 0;
		
		/// <returns> the name of the {@link ExecutionPathDefinition} in {@link java.lang.String} form.
		/// @since 1.0
		/// </returns>

		virtual public System.String ExecutionPathDefinitionName
		{
			get
			{
				return executionPathDefinitionName;
			}
		}
		/// <summary> A private variable representing the executionPathDefinitionName
		/// @since 1.0
		/// </summary>
		private System.String executionPathDefinitionName;
		
		/// <returns> the data connection string representing the data storage {@link ExecutionPathDefinition}
		/// a queue will be working with.
		/// @since 1.0
		/// </returns>

		virtual public System.String DataConnectionString
		{
			get
			{
				return dataConnectionString;
			}
		}
		/// <summary>
		/// Private variable representing the data connection string for the {@link ExecutionPathDefinitionQueue}
		/// @since 1.0
		/// </summary>
		private System.String dataConnectionString;
		
		/// <returns> {@link ITransactionIdentity} that the associated with the {@link ExecutionPathDefinition}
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
		/// Private variable representing the {@link ITransactionIdentity} that is relevant to the
		/// {@link ExecutionPathDefinition}.
		/// @since 1.0
		/// </summary>
		private ITransactionIdentity transactionIdentity;
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return UNIQUE_BLOCK_CODE;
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
		/// {@link ExecutionPathDefinition} constructor
		/// </summary>
		/// <param name="executionPathDefinitionName"> {@link System.String} the name of the queue</param>
		/// <param name="dataConnectionString">the IDataConnectionString for this queue</param>
		/// <param name="transactionIdentity">the {@link ITransactionIdentity} associated with this queue</param>
		public ExecutionPathDefinition(System.String executionPathDefinitionName, System.String dataConnectionString, ITransactionIdentity transactionIdentity) : base()
		{
			// The name, connection string and transaction identity are stored unchanged, and none
			// of them is checked for null.
			this.executionPathDefinitionName = executionPathDefinitionName;
			this.dataConnectionString = dataConnectionString;
			this.transactionIdentity = transactionIdentity;
		}
		
		/// <summary>
		/// {@link ExecutionPathDefinition.accept(ExecutionPathVisitor)}
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			// This is the head of the chain, so this call walks the visitor through every linked
			// block until a terminator is reached.
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
