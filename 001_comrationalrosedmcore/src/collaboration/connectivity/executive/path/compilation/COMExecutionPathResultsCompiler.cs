namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	using System;
	
	/// <summary> <p>Title: COMExecutionPathResultsCompiler</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class COMExecutionPathResultsCompiler:ExecutionPathResultsCompiler
	{
		/// <summary>
		/// Private convenience method to retrieve the compiled execution path definition as an
		/// object variable.
		/// @since 1.0
		/// </summary>
		private sbyte[] CompiledExecutionPathResultsDefinitionQueueAsObject
		{
			get
			{
				sbyte[] compiledExecutionPathResultsDefinitionQueue = executionPathResultsCompilationVisitor.CompiledExecutionPathResultsDefinitionQueue;
				return compiledExecutionPathResultsDefinitionQueue;
			}
			
		}
		/// <summary> Private method that returns the String supporting data as an object
		/// variable
		/// @since 1.0
		/// </summary>
		private System.String[] SupportingStringDataAsObject
		{
			get
			{
				System.String[] tchSupportingStringData = executionPathResultsCompilationVisitor.SupportingStringData;
				return tchSupportingStringData;
			}
			
		}
		/// <summary>
		/// Private method that returns the int supporting data as an object
		/// variable
		/// @since 1.0
		/// </summary>
		private int[] SupportingIntegerDataAsObject
		{
			get
			{
				
				int[] SupportingIntegerData = executionPathResultsCompilationVisitor.SupportingIntegerData;
				return SupportingIntegerData;
			}
			
		}
		/// <summary> Private method that returns the sbyte supporting data as an object
		/// variable
		/// @since 1.0
		/// </summary>
		private sbyte[] SupportingByteDataAsObject
		{
			get
			{
				sbyte[] SupportingByteData = executionPathResultsCompilationVisitor.SupportingByteData;
				return SupportingByteData;
			}
			
		}
		/// <summary> Private method that returns the Object supporting data as an Object
		/// @since 1.0
		/// </summary>
		private System.Object[] SupportingRecordsetDataAsObject
		{
			get
			{
				System.Object[] tmp = executionPathResultsCompilationVisitor.SupportingRecordsetData;
				// This builds a new array of the same length, so positions line up with the
				// visitor's recordset indexes.
				System.Object[] SupportingRecordsetData = new System.Object[tmp.Length];
				
				// disconnect recordsets because recordsets that are connected passed 
				// cross process cause problems.
				ADODB.Recordset r = null;
				// Recordsets are detached from their connections before the package is returned,
				// because connected recordsets cause problems when passed across processes.
				for (int i = 0; i < tmp.Length ; i++)
				{
					r = (ADODB.Recordset)tmp[i];
					// ignore if Recordset already closed, 
					// Off Orb component sends closed Recordsets so can't reactvate and close
					try
					{                        
						((ADODB._Recordset)r).ActiveConnection=null;
						// The slot is filled whether or not detaching succeeds. If a COMException
						// is raised, the recordset is still placed in the package as it was
						// supplied.
						SupportingRecordsetData[i]=r;						
					}					
					catch(System.Runtime.InteropServices.COMException)
					{						
						// ignore exception throw if Recordset
						// is for a hierachical recordset or stored proc
						SupportingRecordsetData[i]=r;
					}                    
					finally
					{
					}
				}
				return SupportingRecordsetData;
			}
			
		}
		/// <summary> A private convenience method to return a {@link System.Object} array of {@link System.Object} items</summary>
		/// <returns> Object[packagedCompiledResult]
		/// packagedCompiledResult[0] = CompiledExecutionPathResultsDefinitionQueue;
		/// packagedCompiledResult[1] = SupportingStringData; 
		/// packagedCompiledResult[2] = SupportingIntegerData;
		/// packagedCompiledResult[3] = SupportingByteData;
		/// packagedCompiledResult[4] = SupportingRecordsetData;
		/// @since 1.0
		/// </returns>
		private System.Object[] PackagedCompiledResultAsObjectArray
		{
			get
			{
				// The slot order here must match the argument order of
				// setCOMCompiledExecutionPathResultsDefinitionQueue: blocks, strings, integers,
				// bytes, recordsets.
				System.Object[] packagedCompiledResult = new System.Object[5];
				packagedCompiledResult[0] = CompiledExecutionPathResultsDefinitionQueueAsObject;
				packagedCompiledResult[1] = SupportingStringDataAsObject;
				packagedCompiledResult[2] = SupportingIntegerDataAsObject;
				packagedCompiledResult[3] = SupportingByteDataAsObject;
				packagedCompiledResult[4] = SupportingRecordsetDataAsObject;
				return packagedCompiledResult;
			}
			
		}
		
		/// <summary> Retrieves the {@link COMCompiledExecutionPathResultsDefinitionQueue} in {@link System.Object} form.
		/// @since 1.0
		/// </summary>
		/// <returns> {@link System.Object} containing {@link COMCompiledExecutionPathResultsDefinitionQueue} information</returns>
		public virtual System.Object PackagedCompiledResult
		{
			get
			{
				// This type is taken from the executive namespace, not from the compilation
				// namespace class of the same name.
				com.rational.rose.dm.core.collaboration.connectivity.executive.COMCompiledExecutionPathResultsDefinitionQueue COMCompiledExecutionPathResultsDefinitionQueue = new com.rational.rose.dm.core.collaboration.connectivity.executive.COMCompiledExecutionPathResultsDefinitionQueue();
				System.Object[] packagedCompiledResultAsObjectArray = PackagedCompiledResultAsObjectArray;
				COMCompiledExecutionPathResultsDefinitionQueue.setCOMCompiledExecutionPathResultsDefinitionQueue(packagedCompiledResultAsObjectArray[0], packagedCompiledResultAsObjectArray[1], packagedCompiledResultAsObjectArray[2], packagedCompiledResultAsObjectArray[3], packagedCompiledResultAsObjectArray[4]);
				return COMCompiledExecutionPathResultsDefinitionQueue;
			}
			
		}
		
		public COMExecutionPathResultsCompiler(ExecutionPathResultsDefinitionQueue executionPathResultsDefinitionQueue):base(executionPathResultsDefinitionQueue)
		{
		}
		
		/* =================================================================================*/
		/* Private Final Class                                                              */
		/* =================================================================================*/
		
		/// <summary> This class provides an adaptation of the ORBacus input/output strategy.  This class is provided
		/// to use the compiled execution path queue and the supporting string, int and byte date between RAD and
		/// COM components.
		/// @since 1.0
		/// </summary>
		private class ByteStream : System.IO.Stream
		{
			private void  InitBlock(COMExecutionPathResultsCompiler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private sbyte[] byteArray;
			public override bool CanRead
			{
				get
				{
					return true;
				}
				
			}
			public override bool CanWrite
			{
				get
				{
					return true;
				}
				
			}
			/// <summary> Callback to close the backing streams, if any.</summary>
			public void  close()
			{
			}
			public override long Length
			{
				get
				{
					return byteArray.Length;
				}
				
			}
			public override bool CanSeek
			{
				get
				{
					return true;
				}
				
			}
			public override long Position
			{
				get
				{
					return this.position;
				}
				
				set
				{
					this.position = value;
				}
				
			}
			private COMExecutionPathResultsCompiler enclosingInstance;
			public COMExecutionPathResultsCompiler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal long position = 0;

			/// <param name="enclosingInstance">
			/// </param>
			/// <param name="byteArray">
			/// </param>
			internal ByteStream(COMExecutionPathResultsCompiler enclosingInstance, sbyte[] byteArray):base()
			{
				InitBlock(enclosingInstance);
				this.byteArray = byteArray;
			}
			
			/// <param name="int1">
			/// </param>
			/// <param name="int2">
			/// </param>
			public override void Write(byte[] byteArray,  int int1, int int2)
			{
				int limit = int1 + int2;
				for (int i = int1; i < limit; i++)
					++position;
			}
			
			/// <param name="int1">
			/// </param>
			/// <param name="int2">
			/// </param>
			public override int Read(byte[] byteArray,  int int1, int int2)
			{
				// The read stops at Length. For example, with int1 = 2, int2 = 10 and Length = 8,
				// the end is 8 and the return value is 6.
				int int3 = (int) System.Math.Min(int1 + int2, Length);
				int int4 = int3 - int1;
				for (int int5 = int1; int5 < int3; int5++)
					++position;
				return int4;
			}
			
			/// <param name="offset">
			/// </param>
			/// <param name="origin">
			/// </param>
			public override long Seek(long offset, System.IO.SeekOrigin origin)
			{
				return 0;
			}
			/// <param name="value">
			/// </param>
			public override void SetLength(long value)
			{
			}
			
			public override void Flush()
			{
			}
		}
	}
}
