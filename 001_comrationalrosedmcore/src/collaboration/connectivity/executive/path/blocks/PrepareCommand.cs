namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	
	/// <summary> <p>Title: PrepareCommand</p>
	/// <p>Description: The <code>PrepareCommand</code> block encapsulates the instruction set to execute
	/// a procedure that is has a command text attribute that can be prepared and a command
	/// name attribute for identification as well.  If the procedure is to support parameters
	/// please utilize the {@link PrepareParameterizedCommand} block.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class PrepareCommand : ExecutionInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link PrepareCommand}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 1;
		
		/// <returns> the command name in {@link java.lang.String} form that the {@link PrepareCommand}
		/// references.
		/// @since 1.0
		/// </returns>

		virtual public System.String CommandName
		{
			get
			{
				return commandName;
			}
		}
		/// <summary> Private variable representing the method name to call within the
		/// {@link DataAccessFacade}.
		/// @since 1.0
		/// </summary>
		private System.String commandName;
		
		/// <returns> the command in {@link java.lang.String} form that will be prepared for execution.
		/// @since 1.0
		/// </returns>

		virtual public System.String CommandText
		{
			get
			{
				return commandText;
			}
		}
		/// <summary>
		/// Private variable for the {@link PrepareCommand} prepare method argument required for method signature.
		/// @since 1.0
		/// </summary>
		private System.String commandText;
		
		/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return UNIQUE_BLOCK_CODE;
			}
		}

		/// <summary> {@link PrepareCommand} constructor.
		/// @since 1.0
		/// </summary>
		/// <param name="commandName">the {@link java.lang.String} name of the procedure or query
		/// that is in the data layer</param>
		/// <param name="commandText">the {@link java.lang.String} text followed as the command text of
		/// the same query that is mentioned in the first command parameter</param>
		public PrepareCommand(System.String commandName, System.String commandText):base()
		{
			// The name is what find matches on, and it must not be null, because isNamedInstance
			// calls Equals on it.
			this.commandName = commandName;
			this.commandText = commandText;
		}
		
		/// <summary> {@link PrepareCommand.isNamedInstance(String)} return 
		/// <code>true</code> if namedInstance exists and {@link String.equals} returns <code>true</code>
		/// or return <code>false</code> if doesn't match or if named instance is not present 
		/// (namedInstance is empty).
		/// @since 1.0
		/// </summary>
		/// <param name="namedInstance">
		/// </param>
		public override bool isNamedInstance(System.String namedInstance)
		{
			// This is an ordinal, case-sensitive comparison. A null or different namedInstance
			// gives false, and a null commandName throws NullReferenceException.
			return commandName.Equals(namedInstance);
		}
		
		/// <summary>
		/// {@link PrepareCommand.accept}
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			// The visit comes first and the pass follows, so visitors see this block before any
			// execute block linked after it.
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
