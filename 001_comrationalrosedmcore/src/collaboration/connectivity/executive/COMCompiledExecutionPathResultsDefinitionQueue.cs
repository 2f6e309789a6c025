/*
 * COM-visible COM+ component that carries a compiled results queue and four supporting data
 * payloads across the COM boundary as untyped objects. One setter call stores all five values and
 * separate getters read them back, with no checking or conversion. ExecutionFacadeProxy casts the
 * object the facade returns to this type and reads each getter.
 */
using System.EnterpriseServices;
using System.Runtime.InteropServices;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	//These attributes indicate that the ServicedComponent class is MTS or com+ aware
	[Transaction(TransactionOption.NotSupported), ComVisible(true), ProgId("java.COMCompiledExecutionPathResultsDefinitionQueue")]
	public class COMCompiledExecutionPathResultsDefinitionQueue : ServicedComponent
	{
		/// <summary>
		/// Each field stays null, the default for object fields, until the setter runs, so a getter
		/// called earlier returns null.
		/// </summary>
		private object compiledExecutionPathResultsDefinitionQueue;
		private object supportingStringData;
		private object supportingIntegerData;
		private object supportingByteData;
		private object supportingRecordsetData;

		public virtual object getCompiledExecutionPathResultsDefinitionQueue()
		{
			return compiledExecutionPathResultsDefinitionQueue;
		}
		public virtual object getSupportingIntegerData()
		{
			return supportingIntegerData;
		}
		public virtual object getSupportingRecordsetData()
		{
			return supportingRecordsetData;
		}
		public virtual object getSupportingByteData()
		{
			return supportingByteData;
		}
		public virtual object getSupportingStringData()
		{
			return supportingStringData;
		}
		/// <summary>
		/// Replaces all five values in one call; passing null for any argument stores null for that
		/// payload.
		/// </summary>
		public virtual void  setCOMCompiledExecutionPathResultsDefinitionQueue(object compiledExecutionPathResultsDefinitionQueue, object supportingStringData, object supportingIntegerData, object supportingByteData, object supportingRecordsetData)
		{
			this.compiledExecutionPathResultsDefinitionQueue = compiledExecutionPathResultsDefinitionQueue;
			this.supportingStringData = supportingStringData;
			this.supportingIntegerData = supportingIntegerData;
			this.supportingByteData = supportingByteData;
			this.supportingRecordsetData = supportingRecordsetData;
		}
	}
}
