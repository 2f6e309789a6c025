/*
 * Holds a batch of execution path definitions together with two type codes that tell the receiver
 * which transaction coordinator and which data access facade to use.
 * TransactionCoordinator.service pops definitions from it until notEmpty turns false.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	using Queue = com.rational.rose.dm.util.collections.Queue;
	using ExecutionPathDefinition = com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks.ExecutionPathDefinition;
	using DataAccessFacadeFactory = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeFactory;
	public class ExecutionPathDefinitionQueue
	{
		private const int INITIAL_QUEUE_CAPACITY = 1;

		/// <summary>
		/// Set by the one-argument constructor or through the setter. The parameterless constructor
		/// leaves it at 0.
		/// </summary>
		private sbyte transactionCoordinatorType;
		/// <summary>
		/// Set only through the setter, so it stays 0 unless assigned.
		/// TransactionCoordinator.service passes it to DataAccessFacadeFactory.
		/// </summary>
		private sbyte dataAccessFacadeType;
		private Queue executionPathDefinitionQueue;

		public virtual bool Empty
		{
			get
			{
				return executionPathDefinitionQueue.Empty;
			}
		}

		public virtual sbyte TransactionCoordinatorType
		{
			get
			{
				return transactionCoordinatorType;
			}			
			set
			{
				this.transactionCoordinatorType = value;
			}			
		}
		public virtual sbyte DataAccessFacadeType
		{
			get
			{
				return dataAccessFacadeType;
			}
			
			set
			{
				this.dataAccessFacadeType = value;
			}			
		}
		
		public ExecutionPathDefinitionQueue()
		{
			executionPathDefinitionQueue = new Queue(INITIAL_QUEUE_CAPACITY);
		}
		
		public ExecutionPathDefinitionQueue(sbyte transactionCoordinatorType):this()
		{
			this.transactionCoordinatorType = transactionCoordinatorType;
		}
		
		public virtual void  push(ExecutionPathDefinition executionPathDefinition)
		{
			executionPathDefinitionQueue.push(executionPathDefinition);
		}
		
		public virtual ExecutionPathDefinition pop()
		{
			// The cast holds because push accepts only ExecutionPathDefinition objects.
			return (ExecutionPathDefinition) executionPathDefinitionQueue.pop();
		}

		public virtual bool notEmpty()
		{
			return !(Empty);
		}
	}
}
