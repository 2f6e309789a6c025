using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	/// <summary>
	/// This interface provides a visitor interface that defines the core interface for the Visitor Pattern -
	/// a mechanism for allowing clients to traverse data that are structured as classes without losing the logical
	/// structuring of the data in the classes.  The motivation is to properly structure an execution definition and
	/// the associated data into a series of interconnected blocks (analysis), allowing a mechanism for state to easily be
	/// checked (SREC Assertions) and for access to the data to be streamlined.  The visitor interface also helps provide
	/// a separation of concerns, allowing the data access coding to reside within the library and the data use to reside
	/// with the application code.
	/// </summary>
	public interface IExecutionPathResultsVisitor
	{
		/// <summary>
		/// There is one overload per results block type. A new block type needs its own overload
		/// here and in every implementer.
		/// </summary>
		void visit(ExecutionPathResultsDefinition executionPathResultsDefinition);
		/// <summary>
		/// Overload resolution uses the argument's static type, so each block's accept must pass
		/// itself typed as its own class.
		/// </summary>
		void visit(RecordsetProvider recordsetProvider);
		void visit(ExceptionInformationProvider exceptionInformationProvider);
		void visit(ExecutionInformationProvider executionInformationProvider);
		void visit(DecisionOutcomeProvider decisionOutcomeProvider);
		void visit(ExecutionPathResultsTerminator executionPathTerminator);
	}
}
