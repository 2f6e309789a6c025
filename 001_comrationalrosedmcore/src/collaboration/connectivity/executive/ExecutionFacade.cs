using System;
using System.EnterpriseServices;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path.compilation;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;
using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;
using System.Runtime.InteropServices;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	[Transaction(TransactionOption.NotSupported), ComVisible(true), ProgId("java.ExecutionFacade")]
	public class ExecutionFacade : ServicedComponent
	{
		/// <summary>
		/// Cache of coordinators keyed by type byte, filled by getTransactionCoordinator and never
		/// cleared here.
		/// </summary>
		private TransactionCoordinatorMap transactionCoordinatorMap;
		private TransactionCoordinatorFactory transactionCoordinatorFactory;
		
		public ExecutionFacade()
		{
			lock (this)
			{
				transactionCoordinatorMap = new TransactionCoordinatorMap();
				transactionCoordinatorFactory = new TransactionCoordinatorFactory();
			}
		}
		public virtual System.Object execute(System.Object executionPathDefinitionQueueHeader, System.Object compiledExecutionPathDefinitionQueue, System.Object supportingStringData, System.Object supportingIntegerData, System.Object supportingByteData, System.Object supportingObjectData)
		{
			lock (this)
			{
				ExecutionPathDefinitionQueue executionPathDefinitionQueue = new COMExecutionPathDecompiler().decompile(executionPathDefinitionQueueHeader, compiledExecutionPathDefinitionQueue, supportingStringData, supportingIntegerData, supportingByteData, supportingObjectData);
				TransactionCoordinator transactionCoordinator = getTransactionCoordinator(executionPathDefinitionQueue.TransactionCoordinatorType);
				ExecutionPathResultsDefinitionQueue executionPathResultsDefinitionQueue = transactionCoordinator.service(executionPathDefinitionQueue);
				return new COMExecutionPathResultsCompiler(executionPathResultsDefinitionQueue).PackagedCompiledResult;
			}
		}
		/// <summary>
		/// Check-then-put on the map, so it must only run under the lock held by execute. The first
		/// call for type 2 creates and stores a coordinator, and later calls for type 2 reuse that
		/// same instance.
		/// </summary>
		private TransactionCoordinator getTransactionCoordinator(sbyte transactionCoordinatorType)
		{
			if (!transactionCoordinatorMap.containsKey(transactionCoordinatorType))
				transactionCoordinatorMap.put(transactionCoordinatorType, transactionCoordinatorFactory.createTransactionCoordinator(transactionCoordinatorType));
			return transactionCoordinatorMap.get_Renamed(transactionCoordinatorType);
		}
		public virtual void spawnTransaction(System.Object object_Renamed)
		{
			lock (this)
			{
			}
		}
		public virtual void acquireTransaction(System.Object object_Renamed)
		{
			lock (this)
			{
			}
		}
	}
}
