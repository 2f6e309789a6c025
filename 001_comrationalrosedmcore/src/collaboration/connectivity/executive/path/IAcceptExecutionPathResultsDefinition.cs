using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	/// <summary>
	/// This interface allows implementers to accept a pair of objects.  The first object represents an execution
	/// path definition (i.e., a definition for what to do with the data once its fetched) and the second object
	/// represents the execution path results definition (i.e. the data).
	/// </summary>
	public interface IAcceptExecutionPathResultsDefinition
	{
		/// <summary>
		/// Both arguments arrive in one call, so an implementer never sees results without the
		/// definition that says how to use them.
		/// </summary>
		void accept(ExecutionPathDefinition executionPathDefinition, ExecutionPathResultsDefinition executionPathResultsDefinition);
	}
}
