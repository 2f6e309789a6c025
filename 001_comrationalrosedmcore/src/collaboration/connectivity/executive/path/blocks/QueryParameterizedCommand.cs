namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	
	/// <summary>
	/// <p>Title: QueryParameterizedCommand</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class QueryParameterizedCommand:QueryCommand
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link QueryParameterizedCommand}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 6;
		
		/// <returns> The {@link System.Object} value interface instantiated as a collection of command parameter 
		/// values if the {@link QueryParameterizedCommand} has parameter values which 
		/// require data to be retrieved else the interface will be instantiated as an 
		/// empty collection.
		/// @since 1.0
		/// </returns>

		virtual public Object[] CommandParameterValues
		{
			get
			{
				return commandParameterValues;
			}
		}
		/// <summary>
		/// Private variable representing the value of the parameterized query as an Object array.
		/// @since 1.0
		/// </summary>
		private Object[] commandParameterValues;
		
		/// <summary>
		/// {@link QueryParameterizedCommand} constructor
		/// @since 1.0
		/// </summary>
		/// <param name="prepareParameterizedCommand"> the {@link PrepareParameterizedCommand} that will be associated with
		/// this queryParameterComman
		/// </param>
		/// <param name="commandParameterValues"> {@link Object[]} The parameter values for query if it current contains two question 
		/// marks (identifying a parameterized query) for each question mark there should be a parameter
		/// expected in this method to supply the values that will be bound to the parameterized query.
		/// @since 1.0
		/// </param>
		public QueryParameterizedCommand(PrepareParameterizedCommand prepareParameterizedCommand, System.Object[] commandParameterValues):base(prepareParameterizedCommand)
		{
			// The values are stored by reference as passed. The base constructor keeps the prepare
			// block, which supplies the name, text, types and usage order.
			this.commandParameterValues = commandParameterValues;
		}
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return QueryParameterizedCommand.UNIQUE_BLOCK_CODE;
			}
		}

		/// <summary>
		/// {@link QueryParameterizedCommand.accept(ExecutionPathVisitor)}
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			// The visit comes first and the pass follows, keeping chain order for the visitor.
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
