namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation
{
	using System;
	
	/// <summary>
	/// <p>Title: COMCompiledExecutionPathResultsDefinitionQueue</p>
	/// <p>Description: A convenience wrapper to a {@link ExecutionPathResultsDefinitionQueue}
	/// that holds and ExecutionPathResultsDefinition which contain all instructions necessay to 
	/// create a {@link DataCache}
	/// @since 1.0</p>
	/// <p>@version 1.0</p>
	/// </summary>
	[System.Runtime.InteropServices.ProgId("Executive.COMCompiledExecutionPathResultsDefinitionQueue")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class COMCompiledExecutionPathResultsDefinitionQueue
	{
		/// <summary>
		/// Private variable {@link System.Object} which holds the compiled bytes representing the {@link ExecutionPathResultsDefinition}
		/// @since 1.0
		/// </summary>
		private System.Object compiledExecutionPathResultsDefinitionQueue;
		/// <summary>
		/// Supporting string data
		/// needed in other context of the {@link DataCache}
		/// @since 1.0
		/// </summary>
		private System.Object supportingStringData;
		/// <summary>
		/// Supporting integer data
		/// needed in other context of the {@link DataCache}
		/// @since 1.0
		/// </summary>
		private System.Object supportingIntegerData;
		/// <summary>
		/// Supporting byte data
		/// needed in other context of the {@link DataCache}
		/// @since 1.0
		/// </summary>
		private System.Object supportingByteData;
		/// <summary>
		/// Supporting recordset data
		/// needed in other context of the {@link DataCache}
		/// @since 1.0
		/// </summary>
		private System.Object supportingRecordsetData;
		
		/// <summary>
		/// Accepts the {@link ExecutionPathResultsDefinitionQueue}'s 
		/// contents; this implementation keeps none of them.
		/// @since 1.0
		/// </summary>
		/// <param name="compiledExecutionPathResultsDefinitionQueue">The {@link System.Object} byte representation of the
		/// compiled {@link ExecutionPathResultsDefinitionQueue}</param>
		/// <param name="supportingStringData">a {@link System.Object} reprsentation of the Object's supporting String array</param>
		/// <param name="supportingIntegerData">a {@link System.Object} reprsentation of the Object's supporting Integer array</param>
		/// <param name="supportingByteData">a {@link System.Object} reprsentation of the Object's supporting byte array</param>
		/// <param name="supportingRecordsetData">a {@link System.Object} reprsentation of the Object's supporting Recordset array</param>
		public virtual void  setCOMCompiledExecutionPathResultsDefinitionQueue(System.Object compiledExecutionPathResultsDefinitionQueue, System.Object supportingStringData, System.Object supportingIntegerData, System.Object supportingByteData, System.Object supportingRecordsetData)
		{
		}
		/// <returns> {@link System.Object} which valid COM compatible attribute to be returned
		/// encapsulating the compiled byte instructions representing {@link ExecutionPathResultsDefinitionQueue}
		/// </returns>
		public virtual System.Object getCompiledExecutionPathResultsDefinitionQueue()
		{
			// The setter keeps none of its arguments, so this getter and the ones below return
			// whatever their fields hold, which is null on a new instance.
			return compiledExecutionPathResultsDefinitionQueue;
		}
		/// <returns> {@link System.Object} which valid COM compatible attribute to be returned
		/// encapsulating the compiled supporting string instructions representing {@link ExecutionPathResultsDefinitionQueue}
		/// </returns>
		public virtual System.Object getSupportingStringData()
		{
			return supportingStringData;
		}
		/// <returns> {@link System.Object} which valid COM compatible attribute to be returned
		/// encapsulating the compiled supporting integer instructions representing {@link ExecutionPathResultsDefinitionQueue}
		/// </returns>
		public virtual System.Object getSupportingIntegerData()
		{
			return supportingIntegerData;
		}
		/// <returns> <code>null</code>
		/// </returns>
		public virtual System.Object getSupportingByteData()
		{
			return supportingByteData;
		}
		/// <returns> {@link System.Object} which valid COM compatible attribute to be returned
		/// encapsulating the compiled supporting recordset instructions representing {@link ExecutionPathResultsDefinitionQueue}
		/// </returns>
		public virtual System.Object getSupportingRecordsetData()
		{
			return supportingRecordsetData;
		}
	}
}
