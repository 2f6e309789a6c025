namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	/// <summary>
	/// This interface provides a service for accepting an IExecutionPathVisitor instance.
	/// </summary>
	public interface IExecutionPathVisitorAcceptor
	{
		/// <summary>
		/// Command-side counterpart of IExecutionPathResultsVisitorAcceptor. The two visitor types
		/// are not interchangeable.
		/// </summary>
		void accept(IExecutionPathVisitor executionPathVisitor);
	}
}
