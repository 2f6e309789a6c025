using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ADODB;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	/// <summary>
    /// The COM execution path results decompiler is a com wrapper for the execution path
    /// results de-compiler which is an application plug in allowing an application to
    /// decompile and re-construct the execution results from its compiled form.  The
    /// compiler will extract the raw data from the compiled form of the execution results
    /// and produce an ExecutionPathResultsDefinitionQueue object containing each execution results
    /// block object that was originally in the ExecutionPathResultsDefinitionQueue and in the
    /// same order.  
    /// </summary>
    /// <version>1.5</version>
	
	public class COMExecutionPathResultsDecompiler:ExecutionPathResultsDecompiler
	{
		
		
		/// <summary> Decompile the compiled execution path results definition queue.
		/// 
		/// </summary>
		/// <param name="compiledExecutionPathResultsDefinitionQueueSA">the compiled queue of execution path results
		/// definitions.
		/// </param>
		/// <param name="supportingStringDataSA">an array of all string representations required
		/// to recompile the execution results.
		/// </param>
		/// <param name="supportingIntegerDataSA">an array of all integer representations required
		/// to recompile the execution results.
		/// </param>
		/// <param name="supportingByteDataSA">an array of all byte representations required
		/// to recompile the execution results.
        /// </param>
        /// <param name="supportingRecordsetDataSA">an array of all record set objects
        /// defining the query results.
		/// </param>
		///	<returns>
		/// The decompiled ExecutionPathResultsDefinitionQueue holding its execution results definition 
		/// objects in the same order it was compiled.
		/// </returns> 
		public virtual ExecutionPathResultsDefinitionQueue decompile(System.Object compiledExecutionPathResultsDefinitionQueueSA, System.Object supportingStringDataSA, System.Object supportingIntegerDataSA, System.Object supportingByteDataSA, System.Object supportingRecordsetDataSA)
		{
			// The lock serializes whole calls on one instance, so two callers never interleave
			// their unpacking of the five arrays.
			lock (this)
			{
				// Each argument arrives as an untyped object from the COM side; the casts below
				// throw InvalidCastException if the caller sent an array of a different element
				// type.
				sbyte[] compiledExecutionPathResultsDefinitionQueue = getCompiledExecutionPathResultsDefinitionQueueFromObject(compiledExecutionPathResultsDefinitionQueueSA);
				System.String[] supportingStringData = getSupportingStringDataFromObject(supportingStringDataSA);
				int[] supportingIntegerData = getSupportingIntegerDataFromObject(supportingIntegerDataSA);
				sbyte[] supportingByteData = getSupportingByteDataFromObject(supportingByteDataSA);
				Recordset[] supportingRecordsetData = getSupportingRecordsetDataFromObject(supportingRecordsetDataSA);
				// The five arrays must come from the same compilation run, because the base class
				// reads them in lockstep with the block codes.
				return base.decompile(compiledExecutionPathResultsDefinitionQueue, supportingStringData, supportingIntegerData, supportingByteData, supportingRecordsetData);
			}
		}
		private sbyte[] getCompiledExecutionPathResultsDefinitionQueueFromObject(System.Object safeArray)
		{
			return (sbyte[]) safeArray;
		}
		
		private System.String[] getSupportingStringDataFromObject(System.Object safeArray)
		{
			return (System.String[]) safeArray;
		}
		
		private int[] getSupportingIntegerDataFromObject(System.Object safeArray)
		{
			return (int[]) safeArray;
		}
		
		private sbyte[] getSupportingByteDataFromObject(System.Object safeArray)
		{
			return (sbyte[]) safeArray;
		}
		
		/// <summary>
		/// Each element is cast on its own, so a COM failure on one element leaves the preceding
		/// slots filled and does not stop the loop.
		/// </summary>
		private Recordset[] getSupportingRecordsetDataFromObject(System.Object safeArray)
		{
			System.Object[] objectArray = (System.Object[]) safeArray;
			Recordset[] recordsetArray = new Recordset[objectArray.Length];
			for (int index = 0; index < objectArray.Length; index++)
			{
				// A fresh recordset is placed first so the slot is not left null if the cast below
				// throws a COMException.
				recordsetArray[index] = new RecordsetClass();
				try
				{
					recordsetArray[index] = (Recordset) objectArray[index];
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					// The failure is shown to the user and swallowed, and the loop moves on to the
					// next element.
					System.Windows.Forms.MessageBox.Show(e.Message);
				}
			}
			return recordsetArray;
		}
		
		public COMExecutionPathResultsDecompiler():base()
		{
		}

		/// <summary>
		/// This wraps a sign-converted copy of the compiled bytes as a readable, seekable stream.
		/// </summary>
		private class ByteStream : System.IO.MemoryStream
		{
			private void  InitBlock(COMExecutionPathResultsDecompiler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// The getter narrows to int, so lengths above int.MaxValue would not round-trip.
			/// </summary>
			public virtual long Length
			{
				get
				{
					return (int) base.Length;
				}
				
				set
				{
				}
				
			}
			public virtual long Position
			{
				get
				{
					return (int) base.Position;
				}
				set
				{
					base.Position = value;
				}
				
			}
			private COMExecutionPathResultsDecompiler enclosingInstance;
			public COMExecutionPathResultsDecompiler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal ByteStream(COMExecutionPathResultsDecompiler enclosingInstance, sbyte[] byteArray):base(SupportClass.ToByteArray(byteArray))
			{
				InitBlock(enclosingInstance);
			}
			public virtual bool canRead()
			{
				return true;
			}
			public override void  Close()
			{
				try
				{
				}
				catch (System.IO.IOException unexpectedException)
				{
					System.Console.Out.WriteLine(unexpectedException);
				}
			}
			public virtual bool canSeek()
			{
				return true;
			}
			public virtual void  write(sbyte[] byteArray, int int1, int int2)
			{
			}
			public   int  read(sbyte[] byteArray, int int1, int int2)
			{
				return SupportClass.ReadInput(this, ref byteArray, int1, int2);
			}
			public virtual void  flush()
			{
				base.Position = SupportClass.ByteArrayInputManager.manager.ResetMark(this);
			}
			public virtual bool canWrite()
			{
				return true;
			}
		}
	}
}
