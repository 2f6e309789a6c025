/*
 * Runs a queue of execution path definitions inside transactions and returns one result chain per
 * definition. service drains the queue while holding a lock on the coordinator and finds or
 * creates a TransactionRoot for each definition's identity. It then ends the transaction if the
 * identity is marked for action, and otherwise hands the definition to the subclass's respond.
 * Roots stay in transactionRootMap across calls, while a per-call local storage links definitions
 * in one batch that arrive with the same original identifier.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	using DataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacade;
	using ExecutionPathResultsDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsDefinition;
	using ExecutionPathResultsDefinitionQueue = com.rational.rose.dm.core.collaboration.connectivity.executive.path.ExecutionPathResultsDefinitionQueue;
	using ExecutionPathDefinitionQueue = com.rational.rose.dm.core.collaboration.connectivity.executive.path.ExecutionPathDefinitionQueue;
	using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
	using ExecutionPathTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathTerminator;
	using ExecutionPathResultsTerminator = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsTerminator;
	using DataAccessFacadeFactory = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeFactory;
	public abstract class TransactionCoordinator
	{
		public TransactionCoordinator()
		{
			
			transactionRootMap = new TransactionRootMap();
		}

		public virtual ExecutionPathResultsDefinitionQueue service(ExecutionPathDefinitionQueue executionPathDefinitionQueue)
		{
			// Locking the coordinator runs whole batches one at a time, since every call shares
			// transactionRootMap.
			lock (this)
			{
				//Create the variables that we're going to use and initialize some of them in a proper objects:
				TransactionRoot transactionRoot;
				ITransactionIdentity transactionIdentity;
				// Used for this batch only. It maps original identifiers to identities, so later
				// definitions in the same queue find the root created for the first one.
				ExecutionPathDefinitionQueueLocalStorage executionPathDefinitionQueueLocalStorage = 
					new ExecutionPathDefinitionQueueLocalStorage();
				ExecutionPathResultsDefinitionQueue executionPathResultsDefinitionQueue = 
					new ExecutionPathResultsDefinitionQueue();
				
				// One facade serves every definition in this batch, and its type comes from the
				// incoming queue.
				DataAccessFacade dataAccessFacade = getDataAccessFacade(executionPathDefinitionQueue.DataAccessFacadeType);

				//We'll process each element (pointer to an "instruction set") in the queue:
				while (executionPathDefinitionQueue.notEmpty())
				{
					ExecutionPathDefinition executionPathDefinition = executionPathDefinitionQueue.pop();
					
					//We obtain the transaction identifier:
					transactionIdentity = executionPathDefinition.TransactionIdentity;
					
					//Based on the transaction identifier we'll obtain the transaction root
					transactionRoot = establishTransactionRoot(transactionIdentity, executionPathDefinitionQueueLocalStorage);
					
					//Here it depends on what type are we processing. If it's a ExecutionPathDefinition, then we simply respond with
					//an ExecutionPathResultsDefinition. Otherwise (if it's a ITransactionIdentity), then we a simply respond with
					//an ExecutionPathResultsDefinition with the same (possibly changed) information as the ITransactionIdentity
					if (transactionIdentity.isMarkedForAction())
						executionPathResultsDefinitionQueue.push(respond(transactionIdentity, transactionRoot));
					else
						executionPathResultsDefinitionQueue.push(respond(executionPathDefinition, transactionRoot, dataAccessFacade));
				}
				
				return executionPathResultsDefinitionQueue;
			}
		}

		private DataAccessFacade getDataAccessFacade(sbyte dataAccessFacadeType)
		{
			return new DataAccessFacadeFactory().createDataAccessFacade(dataAccessFacadeType, useSharedDataAccessFacadeStorage());
		}

		/// <summary>
		/// Handles three cases. An identifier already seen in this batch reuses the identity stored
		/// for it and looks up its root. An identity that is already realised looks up a root kept
		/// from earlier calls. Anything else gets a new root. For example, take two unrealised
		/// definitions that both carry identifier A. The first creates root R, is stored under A
		/// and is renamed to R's string. The second finds A in local storage, calls
		/// copyTransactionIdentifierFrom with that renamed identity, and then looks up the map.
		/// </summary>
		private TransactionRoot establishTransactionRoot(ITransactionIdentity transactionIdentity, ExecutionPathDefinitionQueueLocalStorage executionPathDefinitionQueueLocalStorage)
		{
			TransactionRoot transactionRoot;
			if (executionPathDefinitionQueueLocalStorage.containsKey(transactionIdentity.getTransactionIdentifier()))
			{
				transactionIdentity.copyTransactionIdentifierFrom(executionPathDefinitionQueueLocalStorage.get_Renamed(transactionIdentity.getTransactionIdentifier()));
				
				transactionRoot = transactionRootMap.get_Renamed(transactionIdentity);
			}
			else if (transactionIdentity.isTransactionRealized())
			{
				transactionRoot = transactionRootMap.get_Renamed(transactionIdentity);
			}
			else
			{
				transactionRoot = createTransactionRoot(transactionIdentity);
				
				// Stored before renaming, so the key is the identifier the definition arrived
				// with.
				executionPathDefinitionQueueLocalStorage.put(transactionIdentity.getTransactionIdentifier(), transactionIdentity);
				
				transactionIdentity.setTransactionIdentifier(transactionRoot.ToString());
				
				// Added to the map after renaming, so the identity already carries the root's
				// string.
				transactionRootMap.put(transactionIdentity, transactionRoot);
			}
			
			return transactionRoot;
		}
		
		protected internal virtual ExecutionPathResultsDefinition createExecutionPathResultsDefinition(ITransactionIdentity transactionIdentity)
		{
			return new ExecutionPathResultsDefinition(transactionIdentity);
		}
		
		protected internal abstract void commitTransaction(TransactionRoot transactionRoot);
		protected internal abstract void abortTransaction(TransactionRoot transactionRoot);
		
		protected internal abstract TransactionRoot createTransactionRoot(ITransactionIdentity transactionIdentity);
		
		protected internal abstract ExecutionPathResultsDefinition respond(ExecutionPathDefinition executionPathDefinition, TransactionRoot transactionRoot, DataAccessFacade dataAccessFacade);

		/// <summary>
		/// Ends a transaction by committing when it is marked for commit and aborting otherwise. It
		/// then removes the root from transactionRootMap, so later batches no longer find it. The
		/// result carries a new TransactionIdentity and is terminated at once, with no results
		/// blocks in between.
		/// </summary>
		private ExecutionPathResultsDefinition respond(ITransactionIdentity transactionIdentity, TransactionRoot transactionRoot)
		{
			if (transactionIdentity.isMarkedForCommit())
			{
				commitTransaction(transactionRoot);
			}
			else
			{
				abortTransaction(transactionRoot);
			}
			removeTransactionRoot(transactionRoot);
			ExecutionPathResultsDefinition executionPathResultsDefinition = createExecutionPathResultsDefinition(new TransactionIdentity());
			executionPathResultsDefinition.setNextBlock(new ExecutionPathResultsTerminator());
			return executionPathResultsDefinition;
		}
		
		protected internal virtual void removeTransactionRoot(TransactionRoot transactionRoot)
		{
			transactionRootMap.remove(transactionRoot.TransactionIdentity);
		}
		
		protected internal abstract bool useSharedDataAccessFacadeStorage();
		
		protected internal TransactionRootMap transactionRootMap;
	}
}
