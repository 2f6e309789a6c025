namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// <p>Title: ExecutionPathCompiler</p>
	/// <p>Description: Abstract class that handles the default behavior for compiling an
	/// {@link ExecutionPathDefinitionQueue} and determining each {@link ExecutionInstructionBlock}'s
	/// overhead.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	/// <seealso cref="COMExecutionPathCompiler"/>
	public abstract class ExecutionPathCompiler
	{
		/// <summary>
		/// Descriptors defining incarnation specific implementations 
		/// @since 1.0
		/// </summary>
		protected internal sbyte transactionCoordinatorType;
		protected internal sbyte dataAccessFacadeType;
		
		/// <summary>
		/// Association between a compilation strategy and the {@link ExecutionPathDefinitionQueue}
		/// @since 1.0
		/// </summary>
		protected internal ExecutionPathCompilationVisitor executionPathCompilationVisitor;
		
		/// <summary> {@link ExecutionPathCompiler} constructor taking in the {@link ExecutionPathDefinitionQueue} for processing.
		/// @param executionPathDefinitionQueue the {@link ExecutionPathDefinitionQueue} to compile
		/// @since 1.0
		/// </summary>
		internal ExecutionPathCompiler(ExecutionPathDefinitionQueue executionPathDefinitionQueue)
		{
			// The header values are copied before the queue is drained, so they stay available
			// once the queue is empty.
			transactionCoordinatorType = executionPathDefinitionQueue.TransactionCoordinatorType;
			dataAccessFacadeType = executionPathDefinitionQueue.DataAccessFacadeType;
			executionPathCompilationVisitor = new ExecutionPathCompilationVisitor();
			// Popping consumes the queue. After construction the queue passed in is empty, and
			// each definition chain has been fed to the visitor in pop order.
			while (executionPathDefinitionQueue.notEmpty())
				executionPathDefinitionQueue.pop().accept(executionPathCompilationVisitor);
		}
	}
}
