namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	using System;
	
	/// <summary>
	/// <p>Title: COMExecutionPathCompiler</p>
	/// <p>Description: An execuation path compiler that will assist in compiling an
	/// {@link ExecutionPathDefinitionQueue}.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class COMExecutionPathCompiler : ExecutionPathCompiler
	{
		/// <summary>
		/// Private convenience method for the ExecutionPathDefinitionQueue header as an object
		/// variable.
		/// </summary>
		private sbyte[] ExecutionPathDefinitionQueueHeaderAsObject
		{
			get
			{
				sbyte[] executionPathDefinitionQueueHeader = new sbyte[2];
				executionPathDefinitionQueueHeader[0] = (sbyte) transactionCoordinatorType;
				executionPathDefinitionQueueHeader[1] = (sbyte) dataAccessFacadeType;
				return executionPathDefinitionQueueHeader;
			}
			
		}
		/// <summary>
		/// Private convenience method to retrieve the compiled execution path definition as an
		/// object variable.
		/// @since 1.0
		/// </summary>
		private sbyte[] CompiledExecutionPathDefinitionQueueAsObject
		{
			get
			{
				// These are the compiled block bytes only. The header travels separately in slot 0
				// of the package.
				sbyte[] CompiledExecutionPathDefinitionQueue = executionPathCompilationVisitor.CompiledExecutionPathDefinitionQueue;
				return CompiledExecutionPathDefinitionQueue;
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
				System.String[] tchSupportingStringData = executionPathCompilationVisitor.SupportingStringData;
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
				
				int[] SupportingIntegerData = executionPathCompilationVisitor.SupportingIntegerData;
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
				sbyte[] SupportingByteData = executionPathCompilationVisitor.SupportingByteData;
				return SupportingByteData;
			}
			
		}
		/// <summary> Private method that returns the Object supporting data as an Object
		/// @since 1.0
		/// </summary>
		private System.Object[] SupportingObjectDataAsObject
		{
			get
			{
				System.Object[] SupportingObjectData = executionPathCompilationVisitor.SupportingObjectData;
				return SupportingObjectData;
			}
			
		}
		
		/// <returns> {@link System.Object[]} <code>PackagedCompiledResult</code> that follows the following
		/// convention:
		/// <code>PackagedCompiledResult[0] = ExecutionPathDefinitionQueueHeaderAsObject;
		/// PackagedCompiledResult[1] = CompiledExecutionPathDefinitionQueueAsObject 
		/// PackagedCompiledResult[2] = SupportingStringDataAsObject;
		/// PackagedCompiledResult[3] = SupportingIntegerDataAsObject;
		/// PackagedCompiledResult[4] = SupportingByteDataAsObject;
		/// PackagedCompiledResult[5] = SupportingObjectDataAsObject;</code>
		/// 
		/// @since 1.0
		/// @see #ExecutionPathDefinitionQueueHeaderAsObject
		/// @see #CompiledExecutionPathDefinitionQueueAsObject
		/// @see #SupportingStringDataAsObject
		/// @see #SupportingIntegerDataAsObject
		/// @see #SupportingByteDataAsObject
		/// @see #SupportingObjectDataAsObject
		/// @since 1.0
		/// </returns>
		public virtual System.Object[] PackagedCompiledResult
		{
			get
			{
				System.Object[] packagedCompiledResult = new System.Object[6];
				packagedCompiledResult[0] = ExecutionPathDefinitionQueueHeaderAsObject;
				packagedCompiledResult[1] = CompiledExecutionPathDefinitionQueueAsObject;
				packagedCompiledResult[2] = SupportingStringDataAsObject;
				packagedCompiledResult[3] = SupportingIntegerDataAsObject;
				packagedCompiledResult[4] = SupportingByteDataAsObject;
				packagedCompiledResult[5] = SupportingObjectDataAsObject;
				return packagedCompiledResult;
			}
			
		}
		
		/// <summary>
		/// Public constructor to support COM {@link ExecutionPathDefinitionQueue} compilation complying with proper API signatures.
		/// This constructor will call the superclass <code>ExecutionPathCompiler</code> for setting the 
		/// {@link ExecutionPathDefinitionQueue}.
		/// @since 1.0
		/// @see ExecutionPathCompiler
		/// </summary>
		/// <param name="executionPathDefinitionQueue">{@link ExecutionPathDefinitionQueue}</param>
		public COMExecutionPathCompiler(ExecutionPathDefinitionQueue executionPathDefinitionQueue):base(executionPathDefinitionQueue)
		{
		}
	}
}
