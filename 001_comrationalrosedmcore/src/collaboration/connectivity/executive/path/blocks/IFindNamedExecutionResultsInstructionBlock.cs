namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary>
	/// This interface indicates that an implementer of this interface provides a service of finding
	/// the matchingly named ExecutionResultsInstructionBlock.  This interface is used to support
	/// mergeIfs for ExecutionPathResultsDefinitions - a read-ahead technique to process special
	/// conditions in advance of the declaration of the conditions.  The reason that this is done is
	/// to allow for the optimization of the execution of an ExecutionPathResultsDefinition WRT batch
	/// SQL commands. 
	/// </summary>
	public interface IFindNamedExecutionResultsInstructionBlock
	{
		 /// <summary>
		 /// Mirrors the command-side finder with the same code-and-name key, but returns results
		 /// blocks, so the two searches stay separate.
		 /// </summary>
		 ExecutionResultsInstructionBlock find(sbyte uniqueBlockCode, string namedInstance);
	}
}
