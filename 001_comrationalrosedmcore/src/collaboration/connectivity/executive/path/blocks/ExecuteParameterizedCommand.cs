namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	
	/// <summary> <p>Title: ExecuteParameterizedCommand</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class ExecuteParameterizedCommand:ExecuteCommand
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link ExecuteParameterizedCommand}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 4;
		
		/// <returns> the Object array of values representing the parameters a
		/// {@link PrepareParameterizedCommand} has prepared.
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
		/// Private variable representing the values for the {@link PrepareParameterizedCommand} the
		/// {@link ExecuteParameterizedCommand} will execute.
		/// @since 1.0
		/// </summary>
		private Object[] commandParameterValues;
		
		/// <summary>
		/// {@link ExecuteParameterizedCommand} constructor
		/// </summary>
		/// <param name="prepareParameterizedCommand">the {@link PrepareParameterizedCommand} that will be associated with
		/// this ExecuteParameterizedCommand</param>
		/// <param name="commandParameterValues">an Object array of values to be bound to the <c>prepareParameterizedCommand</c></param>
		public ExecuteParameterizedCommand(PrepareParameterizedCommand prepareParameterizedCommand, System.Object[] commandParameterValues):base(prepareParameterizedCommand)
		{
			// The values are stored by reference as passed and are not copied. They are read
			// alongside the parameter types and usage order held by the associated prepare block.
			this.commandParameterValues = commandParameterValues;
		}
		
		/// <returns>The {@link ExecuteParameterizedCommand.UNIQUE_BLOCK_CODE}
		/// @since 1.0
		/// </returns>
		public virtual sbyte getUniqueBlockCode()
		{
			return ExecuteParameterizedCommand.UNIQUE_BLOCK_CODE;
		}
		
		/// <returns>The {@link ExecuteParameterizedCommand.UNIQUE_BLOCK_CODE}
		/// @since 1.0
		/// </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return ExecuteParameterizedCommand.UNIQUE_BLOCK_CODE;
			}
		}
		
		/// <summary>
		/// {@link ExecuteParameterizedCommand.accept}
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
