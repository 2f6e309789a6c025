namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary>
	/// This interface indicates that an implementer of this interface provides support to link an
	/// ExecutionInstructionBlock instance with another ExecutionInstructionBlock instance.  The
	/// techniques used to link execution instructions are not necessarily important for this interface since
	/// the determination of the best technique (singly-linked, if-then, if-then-else-ifs) is up to the
	/// client that uses the support of this interface. 
	/// </summary>
	public interface INextExecutionInstructionBlock
	{
		/// <summary>
		/// The interface exposes a single successor, so any branching structure must be composed by
		/// the client from these links.
		/// </summary>
		void setNextBlock(ExecutionInstructionBlock nextBlock);
		ExecutionInstructionBlock getNextBlock();
	}
}
