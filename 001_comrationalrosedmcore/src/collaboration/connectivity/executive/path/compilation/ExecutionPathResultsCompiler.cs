namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// <p>Title: ExecutionPathResultsCompiler</p>
	/// <p>Description: Abstract class that handles the default behavior for compiling an
	/// {@link ExecutionPathResultsDefinitionQueue} and determining each {@link ExecutionResultsInstructionBlock}'s
	/// overhead.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public abstract class ExecutionPathResultsCompiler
	{
		/// <summary>
		/// Private variable representing the {@link ExecutionPathResultsCompilationVisitor} for
		/// this compiler. This compilation method utilizes a form of the visitor pattern.
		/// @since 1.0
		/// </summary>
		protected internal ExecutionPathResultsCompilationVisitor executionPathResultsCompilationVisitor;
		
		/// <param name="executionPathResultsDefinitionQueue"> {@link ExecutionPathResultsDefinitionQueue} to process
		/// </param>
		internal ExecutionPathResultsCompiler(ExecutionPathResultsDefinitionQueue executionPathResultsDefinitionQueue)
		{
			// Popping drains the results queue while compiling, so the queue passed in is empty
			// afterwards.
			executionPathResultsCompilationVisitor = new ExecutionPathResultsCompilationVisitor();
			while (executionPathResultsDefinitionQueue.notEmpty())
				executionPathResultsDefinitionQueue.pop().accept(executionPathResultsCompilationVisitor);
		}
	}
}
