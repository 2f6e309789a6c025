namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// This interface provides state information that is required to evaluate an ExecutionPathDefinition instance.
	/// </summary>
	public interface IExecutionPathState
	{
		sbyte getUniqueBlockCode();
		string getSupportingStringData();
		string[] getSupportingStringArrayData();
		/// <summary>
		/// Integer data is an array here, unlike the single int of IExecutionPathResultsState.
		/// </summary>
		int[] getSupportingIntegerData();
		sbyte getSupportingByteData();
		object[] getSupportingObjectData();
		bool hasMoreExecutionInstructionBlocks();
	}
}
