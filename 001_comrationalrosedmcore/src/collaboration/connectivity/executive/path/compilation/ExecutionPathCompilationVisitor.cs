using System;
using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
using ExecutionPathTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathTerminator;
using ExecuteCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteCommand;
using ExecuteParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecuteParameterizedCommand;
using ExecutionInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionInstructionBlock;
using OpenSchema = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.OpenSchema;
using PrepareCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareCommand;
using PrepareParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.PrepareParameterizedCommand;
using QueryCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryCommand;
using QueryParameterizedCommand = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.QueryParameterizedCommand;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// The ExecutionPathCompilationVisitor is responsible for de-constructing the execution path 
	/// definition stack into its raw components s.t. it can be de-compiled (recompiled in the 
	/// process of the decompilation algorithm) later on in the future.
	/// </summary>
	/// <version>1.9</version>
	
	
	public class ExecutionPathCompilationVisitor:IExecutionPathVisitor
	{
		/// <summary>
		/// Gets the compiled Execution Path Definition Queue.
		/// </summary>
		/// <returns> the compiled execution path definition queue object.
		/// 
		/// </returns>	
		internal virtual sbyte[] CompiledExecutionPathDefinitionQueue
		{
			get
			{
				// Builds a new array on every call. Each element was added as a boxed SByte, so
				// the unboxing cast matches, and later visits do not change an array already
				// returned.
				sbyte[] tempExecutionPathQueue = new sbyte[compiledExecutionPathDefinitionQueue.Count];
				for (int index = 0; index < compiledExecutionPathDefinitionQueue.Count; index++)
					tempExecutionPathQueue[index] = ((sbyte) compiledExecutionPathDefinitionQueue[index]);
				return tempExecutionPathQueue;
			}
			
		}
		/// <summary>
		/// Gets the supporting string data.
		/// </summary>
		/// <returns> a string array object containing all supporting string data.
		/// 
		/// </returns>
		internal virtual System.String[] SupportingStringData
		{
			get
			{
				// The copy keeps the list order, which is the order the factory reads strings
				// back.
				System.String[] tempStringData = new System.String[supportingStringData.Count];
				supportingStringData.CopyTo(tempStringData);
				return tempStringData;
			}
			
		}
		/// <summary>
		/// Gets the supporting integer data.
		/// </summary>
		/// <returns> an integer array object containing all supporting integer data.
		/// 
		/// </returns>	
		internal virtual int[] SupportingIntegerData
		{
			get
			{
				int[] tempIntegerData = new int[supportingIntegerData.Count];
				for (int index = 0; index < supportingIntegerData.Count; index++)
					tempIntegerData[index] = ((System.Int32) supportingIntegerData[index]);
				return tempIntegerData;
			}
			
		}
		/// <summary>
		/// Gets the supporting byte data.
		/// </summary>
		/// <returns> a byte array object containing all supporting byte data.
		/// 
		/// </returns>	
		internal virtual sbyte[] SupportingByteData
		{
			get
			{
				sbyte[] tempByteData = new sbyte[supportingByteData.Count];
				for (int index = 0; index < supportingByteData.Count; index++)
					tempByteData[index] = ((sbyte) supportingByteData[index]);
				return tempByteData;
			}
			
		}
		/// <summary>
		/// Gets the supporting object data.
		/// </summary>
		/// <returns> an object array object containing all supporting object data.
		/// 
		/// </returns>	
		internal virtual System.Object[] SupportingObjectData
		{
			get
			{
				System.Object[] tempObjectData = new System.Object[supportingObjectData.Count];
				// The result mixes boxed Int32 counts with the elements that follow them. Only
				// ExecutionPathState.getSupportingObjectData knows how to tell them apart, by
				// reading a count first.
				supportingObjectData.CopyTo(0, tempObjectData, 0, supportingObjectData.Count);
				return tempObjectData;
			}
			
		}

		/// <summary>
		/// Each list is only ever appended to. The position of an entry is its meaning, so no entry
		/// may be removed or reordered between visiting and reading the properties.
		/// </summary>
		internal System.Collections.ArrayList compiledExecutionPathDefinitionQueue;
		internal System.Collections.ArrayList supportingStringData;
		internal System.Collections.ArrayList supportingIntegerData;
		internal System.Collections.ArrayList supportingByteData;
		internal System.Collections.ArrayList supportingObjectData;
		
		/// <summary> Constructs the ExecutionPathCompilationVisitor object.
		/// 
		/// </summary>
		internal ExecutionPathCompilationVisitor():base()
		{
			compiledExecutionPathDefinitionQueue = new System.Collections.ArrayList(10);
			supportingStringData = new System.Collections.ArrayList(10);
			supportingIntegerData = new System.Collections.ArrayList(10);
			supportingByteData = new System.Collections.ArrayList(10);
			supportingObjectData = new System.Collections.ArrayList(10);
		}
		
		/// <summary>
		/// Checks the type of ExecutionInstructionBlock object that was passed into the visit()
		/// method, makes the appropriate preparation steps in order to be later recompiled, and
		/// stores the information.
		/// </summary>
		public virtual void  visit(ExecutionPathDefinition executionPathDefinition)
		{
			// Writes three strings (name, connection string, transaction identifier) and one
			// status byte. createExecutionPathDefinition reads them back in this same order.
			recordUniqueBlockCode(executionPathDefinition);
			supportingStringData.Add(executionPathDefinition.ExecutionPathDefinitionName);
			supportingStringData.Add(executionPathDefinition.DataConnectionString);
			supportingStringData.Add(executionPathDefinition.TransactionIdentity.getTransactionIdentifier());
			supportingByteData.Add(executionPathDefinition.TransactionIdentity.getTransactionStatus());
		}
		
		public virtual void  visit(PrepareParameterizedCommand prepareParameterizedCommand)
		{
			recordUniqueBlockCode(prepareParameterizedCommand);
			supportingStringData.Add(prepareParameterizedCommand.CommandName);
			supportingStringData.Add(prepareParameterizedCommand.CommandText);
			// Parameter types are written before the usage order, each with a count prefix. The
			// factory reads them back in the same sequence.
			addToSupportingIntegerData(prepareParameterizedCommand.CommandParameterTypes);
			addToSupportingIntegerData(prepareParameterizedCommand.CommandParameterUsageOrder);
		}
		
		public virtual void  visit(PrepareCommand prepareCommand)
		{
			recordUniqueBlockCode(prepareCommand);
			supportingStringData.Add(prepareCommand.CommandName);
			supportingStringData.Add(prepareCommand.CommandText);
		}
		
		public virtual void  visit(ExecuteCommand executeCommand)
		{
			recordUniqueBlockCode(executeCommand);
			// Only the prepare command's name is stored. The factory uses it to find the prepare
			// block rebuilt earlier, instead of compiling the command text a second time.
			supportingStringData.Add(executeCommand.PrepareCommand.CommandName);
		}
		
		public virtual void  visit(ExecuteParameterizedCommand executeParameterizedCommand)
		{
			recordUniqueBlockCode(executeParameterizedCommand);
			supportingStringData.Add(executeParameterizedCommand.PrepareCommand.CommandName);
			// Parameter values go to the object stream as a count followed by the values
			// themselves.
			addToSupportingObjectData(executeParameterizedCommand.CommandParameterValues);
		}
		
		public virtual void  visit(QueryCommand queryCommand)
		{
			recordUniqueBlockCode(queryCommand);
			supportingStringData.Add(queryCommand.PrepareCommand.CommandName);
		}
		
		public virtual void  visit(QueryParameterizedCommand queryParameterizedCommand)
		{
			recordUniqueBlockCode(queryParameterizedCommand);
			supportingStringData.Add(queryParameterizedCommand.PrepareCommand.CommandName);
			addToSupportingObjectData(queryParameterizedCommand.CommandParameterValues);
		}

		public virtual void  visit(ExecutionPathTerminator executionPathTerminator)
		{
			recordUniqueBlockCode(executionPathTerminator);
		}
		
		public virtual void  visit(OpenSchema openSchema)
		{
			recordUniqueBlockCode(openSchema);
			// Restrictions go to the object stream and the schema type to the integer stream.
			// createOpenSchema reads them from those same two streams.
			addToSupportingObjectData(openSchema.RestrictionsArray);
			addToSupportingIntegerData(openSchema.GetSchemaType());
		}
		
		private void  recordUniqueBlockCode(ExecutionInstructionBlock executionInstructionBlock)
		{
			// Every visit method calls this first, so each block adds exactly one code, in visit
			// order.
			compiledExecutionPathDefinitionQueue.Add((System.SByte) executionInstructionBlock.UniqueBlockCode);
		}
		
		private void  addToSupportingIntegerData(int[] integerArray)
		{
			// A null array is written as a single count of 0 with no elements after it.
			if (integerArray == null)
			{
				supportingIntegerData.Add((System.Int32) 0);
				return ;
			}
			// The length prefix lets the reader know how many values follow. For example, {4, 7}
			// is written as 2, 4, 7. An empty array is also written as just 0, the same as null.
			supportingIntegerData.Add((System.Int32) integerArray.Length);
			for (int index = 0; index < integerArray.Length; index++)
				supportingIntegerData.Add((System.Int32) integerArray[index]);
		}
		
		private void  addToSupportingObjectData(System.Object[] objectArray)
		{
			if (objectArray == null)
			{
				// The count is stored as a boxed Int32 so the reader can unbox it as one.
				supportingObjectData.Add((System.Int32) 0);
				return ;
			}
			supportingObjectData.Add((System.Int32) objectArray.Length);
			for (int index = 0; index < objectArray.Length; index++)
				supportingObjectData.Add(objectArray[index]);
		}
		
		private void  addToSupportingStringData(System.String[] stringArray)
		{
			if (stringArray == null)
			{
				supportingStringData.Add((new System.Text.StringBuilder()).ToString());
				return ;
			}
			// The count is written as its decimal text, so {"a","b"} becomes "2", "a", "b". This
			// matches ExecutionPathState.getSupportingStringArrayData, which parses that text back
			// into a number.
			supportingStringData.Add(stringArray.Length.ToString());
			for (int index = 0; index < stringArray.Length; index++)
				supportingStringData.Add(stringArray[index]);
		}
	}
}
