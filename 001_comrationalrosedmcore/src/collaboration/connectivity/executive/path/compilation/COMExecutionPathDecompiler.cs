namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	using System;
	
	/// <summary>
	/// <p>Title: COMExecutionPathDecompiler</p>
	/// <p>Description: An execuation path decompiler that will assist in decompiling an
	/// {@link ExecutionPathDefinitionQueue}.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class COMExecutionPathDecompiler : ExecutionPathDecompiler
	{

		/// <summary>
		/// Public decompile method which must be able to simulate a 'calling by value' for COM
		/// consumability.  Making internal calls to other methods containing calls by value will
		/// assure the method signature to be compatible with COM.
		/// @since 1.0
		/// </summary>
		/// <param name="executionPathDefinitionQueueHeaderSA">
		/// </param>
		/// <param name="compiledExecutionPathDefinitionQueueSA">
		/// </param>
		/// <param name="supportingStringDataSA">
		/// </param>
		/// <param name="supportingIntegerDataSA">
		/// </param>
		/// <param name="supportingByteDataSA">
		/// </param>
		/// <param name="supportingObjectDataSA">
		/// </param>
		public virtual ExecutionPathDefinitionQueue decompile(System.Object executionPathDefinitionQueueHeaderSA, System.Object compiledExecutionPathDefinitionQueueSA, System.Object supportingStringDataSA, System.Object supportingIntegerDataSA, System.Object supportingByteDataSA, System.Object supportingObjectDataSA)
		{
			// The lock serializes calls, because the base class builds into one queue shared by
			// the instance.
			lock (this)
			{
				sbyte transactionCoordinatorType = getTransactionCoordinatorTypeFromObject(executionPathDefinitionQueueHeaderSA);
				sbyte dataAccessFacadeType = getDataAccessFacadeTypeFromObject(executionPathDefinitionQueueHeaderSA);
				sbyte[] compiledExecutionPathDefinitionQueue = getCompiledExecutionPathDefinitionQueueFromObject(compiledExecutionPathDefinitionQueueSA);
				System.String[] supportingStringData = getSupportingStringDataFromObject(supportingStringDataSA);
				int[] supportingIntegerData = getSupportingIntegerDataFromObject(supportingIntegerDataSA);
				sbyte[] supportingByteData = getSupportingByteDataFromObject(supportingByteDataSA);
				System.Object[] supportingObjectData = getSupportingObjectDataFromObject(supportingObjectDataSA);
				return base.decompile(transactionCoordinatorType, dataAccessFacadeType, compiledExecutionPathDefinitionQueue, supportingStringData, supportingIntegerData, supportingByteData, supportingObjectData);
			}
		}
		/// <returns> sbyte of the {@link System.Object}.
		/// @since 1.0
		/// </returns>
		/// <param name="safeArray">
		/// </param>
		private sbyte getTransactionCoordinatorTypeFromObject(System.Object safeArray)
		{
			// The header must be an sbyte array of at least two entries, or the cast or the index
			// throws.
			return ((sbyte[]) safeArray)[0];
		}
		/// <returns> sbyte of the {@link System.Object}.
		/// @since 1.0
		/// </returns>
		/// <param name="safeArray">
		/// </param>
		private sbyte getDataAccessFacadeTypeFromObject(System.Object safeArray)
		{
			return ((sbyte[]) safeArray)[1];
		}
		/// <returns> sbyte[] of the {@link System.Object}.
		/// @since 1.0
		/// </returns>
		/// <param name="safeArray">
		/// </param>
		private sbyte[] getCompiledExecutionPathDefinitionQueueFromObject(System.Object safeArray)
		{
			// These casts throw InvalidCastException when the COM side passes a different array
			// type. A null argument passes through as null.
			return (sbyte[]) safeArray;
		}
		/// <returns> String[] of the {@link System.Object}.
		/// @since 1.0
		/// </returns>
		/// <param name="safeArray">
		/// </param>
		private System.String[] getSupportingStringDataFromObject(System.Object safeArray)
		{
			return (System.String[]) safeArray;
		}
		/// <returns> int[] of the {@link System.Object}.
		/// @since 1.0
		/// </returns>
		/// <param name="safeArray">
		/// </param>
		private int[] getSupportingIntegerDataFromObject(System.Object safeArray)
		{
			return (int[]) safeArray;
		}
		/// <returns> sbyte[] of the {@link System.Object}.
		/// @since 1.0
		/// </returns>
		/// <param name="safeArray">
		/// </param>
		private sbyte[] getSupportingByteDataFromObject(System.Object safeArray)
		{
			return (sbyte[]) safeArray;
		}
		
		
		/// <returns> Object[] of the {@link System.Object}.
		/// @since 1.0
		/// </returns>
		/// <param name="safeArray">
		/// </param>
		private System.Object[] getSupportingObjectDataFromObject(System.Object safeArray)
		{
			// The object data is not unwrapped element by element, so it is returned in the form
			// the caller supplied.
			return (System.Object[]) safeArray;
		}
	}
}
