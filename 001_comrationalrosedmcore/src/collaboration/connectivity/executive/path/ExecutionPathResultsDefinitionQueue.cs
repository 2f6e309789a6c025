/*
 * Carries the result chains produced by TransactionCoordinator.service, one pushed for each
 * processed execution path definition. It works like ExecutionPathDefinitionQueue but holds no
 * type codes.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	using Queue = com.rational.rose.dm.util.collections.Queue;
	using ExecutionPathResultsDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathResultsDefinition;
	public class ExecutionPathResultsDefinitionQueue
	{
		private const int INITIAL_QUEUE_CAPACITY = 1;
		
		private Queue executionPathResultsDefinitionQueue;

		public virtual bool Empty
		{
			get
			{
				return executionPathResultsDefinitionQueue.Empty;
			}			
		}

		public ExecutionPathResultsDefinitionQueue()
		{
			executionPathResultsDefinitionQueue = new Queue(INITIAL_QUEUE_CAPACITY);
		}
		
		public virtual void  push(ExecutionPathResultsDefinition executionPathResultsDefinition)
		{
			executionPathResultsDefinitionQueue.push(executionPathResultsDefinition);
		}
		
		public virtual ExecutionPathResultsDefinition pop()
		{
			// The cast holds because push accepts only ExecutionPathResultsDefinition objects.
			return (ExecutionPathResultsDefinition) executionPathResultsDefinitionQueue.pop();
		}

		public virtual bool notEmpty()
		{
			return !(Empty);
		}
	}
}
