/*
 * Builds an execution path for a transaction action that consists only of a terminator block,
 * passing its name and transaction identity to the base constructor.
 */
using System;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;
using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.construction
{
    public class TransactionActionExecutionPathDefinitionConstructor:ExecutionPathDefinitionConstructor
	{
        public TransactionActionExecutionPathDefinitionConstructor(String executionPathDefinitionName, ITransactionIdentity transactionIdentity)
            : base(executionPathDefinitionName, transactionIdentity)
        { }

        /// <summary>
        /// The path is just the inherited terminator, with no instruction blocks placed before it.
        /// </summary>
        public override ExecutionInstructionBlock populateExecutionPath()
        {
            return createExecutionPathTerminator();
        }
    }
}
