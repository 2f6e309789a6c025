using System;
using ExecutionResultsInstructionBlock = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionResultsInstructionBlock;
using ExecutionPathResultsDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsDefinition;
using ExecutionPathResultsTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsTerminator;
using RecordsetProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.RecordsetProvider;
using ExceptionInformationProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExceptionInformationProvider;
using DecisionOutcomeProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.DecisionOutcomeProvider;
using ExecutionInformationProvider = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionInformationProvider;
using Recordset = ADODB.Recordset;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
	/// The ExecutionPathResultsCompilationVisitor is responsible for the de-construction of each 
	/// execution results block in the ExecutionPathResultsDefinitionQueue definition stack to
	/// extract its raw data form in attempts to be later de-compiled (recompiled in the 
	/// process of the decompilation algorithm) later on in the future.
	/// </summary>
	/// <version>1.7</version>	
	
	public class ExecutionPathResultsCompilationVisitor:IExecutionPathResultsVisitor
	{
		/// <summary>
		/// Gets the compiled execution path results definition queue.
		/// </summary>
		/// <returns> the compiled execution path results definition queue object.
		/// 
		/// </returns>	
		internal virtual sbyte[] CompiledExecutionPathResultsDefinitionQueue
		{
			get
			{
				sbyte[] tempExecutionPathResultsQueue = new sbyte[compiledExecutionPathDefinitionResultsQueue.Count];
				for (int index = 0; index < compiledExecutionPathDefinitionResultsQueue.Count; index++)
					tempExecutionPathResultsQueue[index] = ((sbyte) compiledExecutionPathDefinitionResultsQueue[index]);
				return tempExecutionPathResultsQueue;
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
		/// Gets the supporting record set data.
		/// </summary>
		/// <returns> a record set array object containing all supporting row data.
		/// 
		/// </returns>	
		internal virtual System.Object[] SupportingRecordsetData
		{
			// Recordsets are flattened without counts; their per-block counts are stored in the
			// integer list.
			get
			{
				System.Object[] tempRowData = new System.Object[supportingRecordsetData.Count];
				for (int index = 0; index < supportingRecordsetData.Count; index++)
					tempRowData[index] = supportingRecordsetData[index];
				return tempRowData;
			}
			
		}
		
		internal System.Collections.ArrayList compiledExecutionPathDefinitionResultsQueue;
		internal System.Collections.ArrayList supportingStringData;
		internal System.Collections.ArrayList supportingIntegerData;
		internal System.Collections.ArrayList supportingByteData;
		internal System.Collections.ArrayList supportingRecordsetData;
		
		/// <summary> Constructs the ExecutionPathResultsCompilationVisitor.
		/// 
		/// </summary>
		internal ExecutionPathResultsCompilationVisitor():base()
		{
			compiledExecutionPathDefinitionResultsQueue = new System.Collections.ArrayList(10);
			supportingStringData = new System.Collections.ArrayList(10);
			supportingIntegerData = new System.Collections.ArrayList(10);
			supportingByteData = new System.Collections.ArrayList(10);
			supportingRecordsetData = new System.Collections.ArrayList(10);
		}
		
		/// <summary>
		/// Checks the type of ExecutionResultsInstructionBlock object that was passed into the visit()
		/// method, makes the appropriate preparation steps in order to be later recompiled, and
		/// stores the information.
		/// </summary>
		public virtual void  visit(ExecutionPathResultsDefinition executionPathResultsDefinition)
		{
			recordUniqueBlockCode(executionPathResultsDefinition);
			// The identifier goes to the string list and the status to the byte list, matching the
			// reads in createExecutionPathResultsDefinition.
			supportingStringData.Add(executionPathResultsDefinition.TransactionIdentity.getTransactionIdentifier());
			supportingByteData.Add(executionPathResultsDefinition.TransactionIdentity.getTransactionStatus());
		}
		
		public virtual void  visit(RecordsetProvider recordsetProvider)
		{
			recordUniqueBlockCode(recordsetProvider);
			addToSupportingRecordsetData(recordsetProvider.Recordsets);
		}
		
		public virtual void  visit(ExceptionInformationProvider exceptionInformationProvider)
		{
			recordUniqueBlockCode(exceptionInformationProvider);
			// The string order is message first, then detailed message, and the error number goes
			// to the integer list. The factory reads them in this order.
			supportingStringData.Add(exceptionInformationProvider.Message);
			supportingStringData.Add(exceptionInformationProvider.DetailedMessage);
			supportingIntegerData.Add((System.Int32) exceptionInformationProvider.Number);
		}
		
		public virtual void  visit(ExecutionInformationProvider executionInformationProvider)
		{
			// We do not have to preserve any information here so we still record
			// the block but can leave the body of the method empty since there
			// is no information to preserve prior to sending the execution path
			// results.
			recordUniqueBlockCode(executionInformationProvider);
		}
		
		public virtual void  visit(DecisionOutcomeProvider decisionOutcomeProvider)
		{
			recordUniqueBlockCode(decisionOutcomeProvider);
		}
		
		public virtual void  visit(ExecutionPathResultsTerminator executionPathTerminator)
		{
			recordUniqueBlockCode(executionPathTerminator);
		}
		
		private void  recordUniqueBlockCode(ExecutionResultsInstructionBlock executionResultsInstructionBlock)
		{
			compiledExecutionPathDefinitionResultsQueue.Add((System.SByte) executionResultsInstructionBlock.UniqueBlockCode);
		}
		
		private void  addToSupportingRecordsetData(System.Object[] recordsetArray)
		{
			// A null array writes no count at all, while the reader always consumes one integer.
			// Later integer reads would then be shifted.
			if (recordsetArray == null) return ;
			supportingIntegerData.Add((System.Int32) recordsetArray.Length);
			for (int index = 0; index < recordsetArray.Length; index++)
				supportingRecordsetData.Add(recordsetArray[index]);
		}
	}
}
