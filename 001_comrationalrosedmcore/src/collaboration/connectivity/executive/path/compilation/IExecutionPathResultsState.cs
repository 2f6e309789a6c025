using ADODB;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// This interface provides state information that is required to evaluate an ExecutionPathResultDefinition
	/// instance.
	/// </summary>
	public interface IExecutionPathResultsState
	{
		sbyte getUniqueBlockCode();
		string getSupportingStringData();
		int getSupportingIntegerData();
		sbyte getSupportingByteData();
		Recordset[] getSupportingRecordsetData();
		/// <summary>
		/// Lets callers stop evaluation. The interface offers no way to rewind or reset the state.
		/// </summary>
		bool hasMoreExecutionResultsInstructionBlocks();
	}
}
