using System;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	
	public class ExecutionFacadeProxy
	{
		/// <summary>Executive service requests</summary>
		protected internal const System.String EXECUTIVE_EXECUTE_METHOD_NAME = "execute";
		
		/// <summary>
		/// Created once by the constructor and reused for every execute call, so calls through one
		/// proxy share the facade's lock and coordinator cache.
		/// </summary>
		private ExecutionFacade executive;
		
		/// <summary>Execution proxy constructor.  There are various ways to do this.
		/// One way is to replace this with a factory instead.
		/// This proxy presupposes an available executive.
		/// </summary>
		public ExecutionFacadeProxy()
		{
			executive = new ExecutionFacade();
		}
		public virtual ExecutionPathResultsDefinitionQueue execute(ExecutionPathDefinitionQueue executionPathDefinitionQueue)
		{
			try
			{
				System.Object[] compiledResult = new COMExecutionPathCompiler(executionPathDefinitionQueue).PackagedCompiledResult;
				// The six array slots are passed positionally, so their order must match the
				// facade's parameters: header, compiled queue, then string, integer, byte and
				// object data.
				System.Object returnObject = executive.execute(compiledResult[0],compiledResult[1],compiledResult[2],compiledResult[3],compiledResult[4],compiledResult[5]);
				return getExecutionPathResultsDefinitionQueue(returnObject);
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				// Only COMException is written to the console before being rethrown; any other
				// exception passes up without being logged.
				System.Console.Out.WriteLine(e);
				throw e;
			}
		}
		
		private ExecutionPathResultsDefinitionQueue getExecutionPathResultsDefinitionQueue(System.Object returnObject)
		{
			// Throws InvalidCastException if the facade returns anything other than this component
			// type.
			COMCompiledExecutionPathResultsDefinitionQueue comCompiledExecutionPathResultsDefinitionQueue = (COMCompiledExecutionPathResultsDefinitionQueue) returnObject;
			System.Object compiledExecutionPathResultsDefinitionQueue = comCompiledExecutionPathResultsDefinitionQueue.getCompiledExecutionPathResultsDefinitionQueue();
			System.Object supportingStringData = comCompiledExecutionPathResultsDefinitionQueue.getSupportingStringData();
			System.Object supportingByteData = comCompiledExecutionPathResultsDefinitionQueue.getSupportingByteData();
			System.Object supportingIntegerData = comCompiledExecutionPathResultsDefinitionQueue.getSupportingIntegerData();
			System.Object supportingRSData = comCompiledExecutionPathResultsDefinitionQueue.getSupportingRecordsetData();
			returnObject = null;
			return new COMExecutionPathResultsDecompiler().decompile(compiledExecutionPathResultsDefinitionQueue, supportingStringData, supportingIntegerData, supportingByteData, supportingRSData);
		}
	}
}
