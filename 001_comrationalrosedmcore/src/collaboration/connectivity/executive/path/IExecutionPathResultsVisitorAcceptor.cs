namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	/// <summary>
	/// This interface provides a service for accepting an IExecutionPathResultsVisitor instance.
	/// </summary>
	public interface IExecutionPathResultsVisitorAcceptor
	{
		/// <summary>
		/// This is the results-side acceptor. Blocks implement it to dispatch to the matching
		/// IExecutionPathResultsVisitor overload.
		/// </summary>
		void accept(IExecutionPathResultsVisitor executionPathResultsVisitor);
	}
}
