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
	public interface IExecutionPathVisitor
	{
		/// <summary>
		/// The overloads cover every instruction block type. A new block type needs its own
		/// overload here and in every implementer.
		/// </summary>
		void visit(ExecutionPathDefinition executionPathDefinition);
		void visit(PrepareCommand prepareCommand);
		void visit(PrepareParameterizedCommand prepareParameterizedCommand);
		void visit(ExecuteCommand executeCommand);
		void visit(ExecuteParameterizedCommand executeParameterizedCommand);
		void visit(QueryCommand queryCommand);
		void visit(QueryParameterizedCommand queryParameterizedCommand);
		void visit(ExecutionPathTerminator executionPathTerminator);
		/// <summary>
		/// OpenSchema comes after the terminator only in declaration order. The order of overloads
		/// has no effect on dispatch.
		/// </summary>
		void visit(OpenSchema openSchema);
	}
}
