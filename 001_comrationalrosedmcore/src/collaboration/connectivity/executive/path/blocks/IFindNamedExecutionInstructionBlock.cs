namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	/// <summary>
	/// This interface indicates that an implementer of this interface provides a service of finding
	/// the matchingly named ExecutionInstructionBlock.  This interface is used to support
	/// mergeIfs for ExecutionPathDefinitions - a read-ahead technique to process special conditions
	/// in advance of the declaration of the conditions.  The reason that this is done is to allow
	/// for the optimization of the execution of an ExecutionPathDefinition WRT batch SQL commands.
	/// </summary>
	public interface IFindNamedExecutionInstructionBlock
	{
		/// <summary>
		/// The lookup keys on both the block code and the instance name, so two blocks of one kind
		/// are told apart by name.
		/// </summary>
		ExecutionInstructionBlock find(sbyte uniqueBlockCode, string namedInstance);
	}
}
