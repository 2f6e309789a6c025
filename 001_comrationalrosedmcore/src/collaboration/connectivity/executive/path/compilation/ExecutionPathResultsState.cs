using System;
using Recordset = ADODB.Recordset;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// The ExecutionPathResultsState class tracks the state of the execution results instructions
	/// block as they are being de-compiled.
	/// </summary>	
	/// <version>1.6</version>
	
	internal class ExecutionPathResultsState:IExecutionPathResultsState
	{
		/// <summary>
		/// Cursors start at 0 and only move forward. The block count is taken once from the length
		/// of the compiled block array.
		/// </summary>
		internal short compiledExecutionResultsInstructionBlockCount;
		internal short compiledExecutionResultsInstructionBlockCounter;
		internal short supportingStringDataCounter;
		internal short supportingIntegerDataCounter;
		internal short supportingByteDataCounter;
		internal short supportingRecordsetDataCounter;
		internal sbyte[] compiledExecutionResultsInstructionBlocks;
		internal System.String[] supportingStringData;
		internal int[] supportingIntegerData;
		internal sbyte[] supportingByteData;
		internal Recordset[] supportingRecordsetData;
		
		internal ExecutionPathResultsState(sbyte[] compiledExecutionResultsInstructionBlocks, System.String[] supportingStringData, int[] supportingIntegerData, sbyte[] supportingByteData, Recordset[] supportingRecordsetData):base()
		{
			// Unlike ExecutionPathState, an empty block array is accepted here. In that case
			// hasMoreExecutionResultsInstructionBlocks returns false straight away.
			compiledExecutionResultsInstructionBlockCount = (short) compiledExecutionResultsInstructionBlocks.Length;
			this.compiledExecutionResultsInstructionBlocks = compiledExecutionResultsInstructionBlocks;
			this.supportingStringData = supportingStringData;
			this.supportingIntegerData = supportingIntegerData;
			this.supportingByteData = supportingByteData;
			this.supportingRecordsetData = supportingRecordsetData;
		}
		
		public virtual sbyte getUniqueBlockCode()
		{
			return compiledExecutionResultsInstructionBlocks[compiledExecutionResultsInstructionBlockCounter++];
		}
		
		public virtual System.String getSupportingStringData()
		{
			return supportingStringData[supportingStringDataCounter++];
		}
		
		public virtual int getSupportingIntegerData()
		{
			return supportingIntegerData[supportingIntegerDataCounter++];
		}
		
		public virtual sbyte getSupportingByteData()
		{
			return supportingByteData[supportingByteDataCounter++];
		}
		
		public virtual Recordset[] getSupportingRecordsetData()
		{
			// The recordset count comes from the integer stream, not the recordset stream. That
			// stream also carries single integers returned by getSupportingIntegerData, so all
			// reads from it must follow the write order. A count of 0 consumes one slot and
			// returns null.
			if (supportingIntegerData[supportingIntegerDataCounter] == 0)
			{
				supportingIntegerDataCounter++;
				return null;
			}
			// For a count of 3, the integer cursor moves forward by one and the recordset cursor
			// by three.
			Recordset[] recordsetArray = new Recordset[supportingIntegerData[supportingIntegerDataCounter++]];
			for (int index = 0; index < recordsetArray.Length; index++)
				recordsetArray[index] = supportingRecordsetData[supportingRecordsetDataCounter++];
			return recordsetArray;
		}
		
		public virtual bool hasMoreExecutionResultsInstructionBlocks()
		{
			// Stays true until every block code has been taken by getUniqueBlockCode.
			return (compiledExecutionResultsInstructionBlockCounter < compiledExecutionResultsInstructionBlockCount)?true:false;
		}
	}
}
