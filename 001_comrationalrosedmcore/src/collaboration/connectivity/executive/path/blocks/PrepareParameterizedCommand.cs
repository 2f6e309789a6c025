namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	
	/// <summary> <p>Title: PrepareParameterizedCommand</p>
	/// <p>Description: The <code>PrepareParameterizedCommand</code> block encapsulates the instruction set to execute
	/// a procedure that contains a command text attribute that will be able be prepared within the correct context.  The procedure should also contain a command
	/// name attribute for identification purposes.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	/// <seealso cref="PrepareCommand"> </seealso>
	public class PrepareParameterizedCommand:PrepareCommand
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link PrepareParameterizedCommand}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 2;
		
		/// <returns> the type of the command in {@link java.lang.Integer} format.
		/// @since 1.0
		/// </returns>

		virtual public int[] CommandParameterTypes
		{
			get
			{
				return commandParameterTypes;
			}
		}
		/// <summary>
		/// Private variable represent the data type necessary to complete the 
		/// {@link PrepareParameterizedCommand}.
		/// @see ParameterDataTypes
		/// @since 1.0
		/// </summary>
		private int[] commandParameterTypes;
		
		/// <returns> the command usage order in {@link java.lang.Integer} format.
		/// @since 1.0
		/// </returns>

		virtual public int[] CommandParameterUsageOrder
		{
			get
			{
				return commandParameterUsageOrder;
			}
		}
		/// <summary>
		/// Private variable representing the usage order of each attribute/parameter within the
		/// {@link DataAccessFacade} method signature.
		/// @since 1.0
		/// </summary>
		private int[] commandParameterUsageOrder;
		
		/// <summary>
		/// {@link PrepareParameterizedCommand} constructor.
		/// @since 1.0
		/// </summary>
		/// <param name="commandName"> The {@link java.lang.String} name of the procedure/query</param>
		/// <param name="commandText"> The {@link java.lang.String} command text of the procedure/query</param>
		/// <param name="commandParameterTypes"> The {@link java.lang.Object} types of query arguments</param>
		/// <param name="commandParameterUsageOrder"> The {@link java.lang.Object} usage order 
		/// of query arguments</param>
		public PrepareParameterizedCommand(System.String commandName, System.String commandText, int[] commandParameterTypes, int[] commandParameterUsageOrder) : base(commandName, commandText)
		{
			// Both arrays are kept by reference and are not checked against each other or for
			// null. Callers should keep one type and one usage-order entry for each parameter.
			this.commandParameterTypes = commandParameterTypes;
			this.commandParameterUsageOrder = commandParameterUsageOrder;
		}
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return PrepareParameterizedCommand.UNIQUE_BLOCK_CODE;
			}
		}
		
		/// <summary>
		/// {@link PrepareParameterizedCommand.accept}
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			// The visit comes first and the pass follows, keeping chain order.
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
