/*
 * Holds the streams produced by ExecutionPathCompilationVisitor while
 * ExecutionInstructionBlockFactory rebuilds the blocks. It keeps a separate cursor for the block
 * codes and for each supporting stream. Every getter returns the value at its cursor and moves the
 * cursor past what it consumed. Array getters first read a count and then that many elements, and
 * a count of 0 stands for null.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// The ExecutionPathState class tracks the state of the execution instruction
	/// blocks as they are being de-compiled.
	/// </summary>
	/// <version>1.9</version>
	
	internal class ExecutionPathState:IExecutionPathState
	{
		internal short compiledExecutionInstructionBlockCount;
		internal short compiledExecutionInstructionBlockCounter;
		internal short supportingStringDataCounter;
		internal short supportingIntegerDataCounter;
		internal short supportingByteDataCounter;
		internal short supportingObjectDataCounter;
		internal sbyte[] compiledExecutionInstructionBlocks;
		internal System.String[] supportingStringData;
		internal int[] supportingIntegerData;
		internal sbyte[] supportingByteData;
		internal System.Object[] supportingObjectData;
		
		internal ExecutionPathState(sbyte[] compiledExecutionInstructionBlocks, System.String[] supportingStringData, int[] supportingIntegerData, sbyte[] supportingByteData, System.Object[] supportingObjectData):base()
		{
			// Reading Length requires a non-null array. A queue with no blocks is rejected here,
			// before any decoding starts.
			compiledExecutionInstructionBlockCount = (short) compiledExecutionInstructionBlocks.Length;
			if (compiledExecutionInstructionBlockCount < 1)
				throw new ExecutionPathException("[ExecutionPathState] The execution instruction block count during the decompilation phase was found to be zero!");
			this.compiledExecutionInstructionBlocks = compiledExecutionInstructionBlocks;
			this.supportingStringData = supportingStringData;
			this.supportingIntegerData = supportingIntegerData;
			this.supportingByteData = supportingByteData;
			this.supportingObjectData = supportingObjectData;
		}
		
		public virtual sbyte getUniqueBlockCode()
		{
			return compiledExecutionInstructionBlocks[compiledExecutionInstructionBlockCounter++];
		}

		public virtual System.String getSupportingStringData()
		{
			return supportingStringData[supportingStringDataCounter++];
		}

		public virtual System.String[] getSupportingStringArrayData()
		{
			if (System.Int32.Parse(System.Convert.ToString(supportingStringData[supportingStringDataCounter])) == 0) //VT_NULL
			{
				supportingStringDataCounter++;
				return null;
			}
			System.String[] stringArray = new System.String[System.Int32.Parse(System.Convert.ToString(supportingStringData[supportingStringDataCounter++]))];
			for (int index = 0; index < stringArray.Length; index++)
				stringArray[index] = supportingStringData[supportingStringDataCounter++];
			return stringArray;
		}

		public virtual int[] getSupportingIntegerData()
		{
			// For the stream 2, 4, 7 this returns {4, 7} and moves the cursor forward by three. A
			// leading 0 consumes one slot and gives null.
			if (supportingIntegerData[supportingIntegerDataCounter] == 0)
			{
				supportingIntegerDataCounter++;
				return null;
			}
			int[] integerArray = new int[supportingIntegerData[supportingIntegerDataCounter++]];
			for (int index = 0; index < integerArray.Length; index++)
				integerArray[index] = supportingIntegerData[supportingIntegerDataCounter++];
			return integerArray;
		}

		public virtual sbyte getSupportingByteData()
		{
			return supportingByteData[supportingByteDataCounter++];
		}

		public virtual System.Object[] getSupportingObjectData()
		{
			// The count slot must hold a boxed Int32, as written by the visitor. Any other type
			// there makes the unboxing cast throw InvalidCastException.
			if ((System.Int32) supportingObjectData[supportingObjectDataCounter] == 0)
			{
				supportingObjectDataCounter++;
				return null;
			}
			// The elements are copied by reference as they are, after the count.
			System.Object[] objectArray = new System.Object[(System.Int32) supportingObjectData[supportingObjectDataCounter++]];
			for (int index = 0; index < objectArray.Length; index++)
				objectArray[index] = supportingObjectData[supportingObjectDataCounter++];
			return objectArray;
		}

		public virtual bool hasMoreExecutionInstructionBlocks()
		{
			// Stays true until every block code has been consumed by getUniqueBlockCode.
			return (compiledExecutionInstructionBlockCounter < compiledExecutionInstructionBlockCount)?true:false;
		}
	}
}
