namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary>
	/// This interface indicates that an implementer of this interface provides support to link an
	/// ExecutionResultsInstructionBlock instance with another ExecutionResultsInstructionBlock
	/// instance. The techniques used to link execution instructions are not necessarily important for this
	/// interface since the determination of the best technique (singly-linked, if-then, if-then-else-ifs) is
	/// up to the client that uses the support of this interface. 
	/// </summary>
	public interface INextExecutionResultsInstructionBlock
	{
		/// <summary>
		/// Results-side mirror of INextExecutionInstructionBlock. Links hold results blocks only,
		/// so the type system keeps command and results chains apart.
		/// </summary>
		void setNextBlock(ExecutionResultsInstructionBlock nextBlock);
		ExecutionResultsInstructionBlock getNextBlock();
	}
}
