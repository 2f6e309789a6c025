/*
 * Models the results of an execution path as a singly linked chain of blocks, each with a
 * signed-byte code that marks its kind. A visitor walks the chain: accept lets the visitor visit a
 * block and then calls pass, which forwards the visitor to the next block while hasMoreBlocks is
 * true. find searches from a block onward for one with a matching code that also reports the given
 * name. The base class reports more blocks and no name match, so a chain ending in a block that
 * keeps these defaults reaches a missing link and throws ExecutionPathException.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	
    public abstract class ExecutionResultsInstructionBlock: IExecutionPathResultsVisitorAcceptor, INextExecutionResultsInstructionBlock, IFindNamedExecutionResultsInstructionBlock
    {
		public abstract System.SByte UniqueBlockCode{get;}
        /// <summary>
        /// Link to the following block, set through setNextBlock; null at the end of the chain.
        /// </summary>
        internal ExecutionResultsInstructionBlock nextBlock = null;

        public virtual bool FirstBlock
        {
            get
            {
                return false;
            }

        }

        public abstract void accept(IExecutionPathResultsVisitor executionPathResultsVisitor);

        public void setNextBlock(ExecutionResultsInstructionBlock nextBlock)
        {
            this.nextBlock = nextBlock;
        }

        /// <summary>
        /// Throws instead of returning null, so a missing link surfaces as ExecutionPathException.
        /// </summary>
        public ExecutionResultsInstructionBlock getNextBlock()
        {
            if (nextBlock != null)
                return nextBlock;
            else
                throw new ExecutionPathException("[ExecutionResultsInstructionBlock] Execution path results terminated abruptly!");
        }

        public virtual bool hasMoreBlocks()
        {
            return true;
        }

        public virtual bool isNamedInstance(System.String namedInstance)
        {
            return false;
        }

        /// <summary>
        /// Recursive: each block that does not match hands the search to the next one, so recursion
        /// depth grows with chain length. A block matches only if it overrides isNamedInstance, so
        /// a DecisionOutcomeProvider, which keeps the base version, is never returned.
        /// </summary>
        public ExecutionResultsInstructionBlock find(System.SByte uniqueBlockCode, System.String namedInstance)
        {
            if (isNamedInstance(namedInstance) && (UniqueBlockCode == uniqueBlockCode))
                return this;
            else if (hasMoreBlocks())
                return getNextBlock().find(uniqueBlockCode, namedInstance);
            else
                throw new ExecutionPathException("[ExecutionInstructionBlock] Named instance was not found in execution path!");
        }

        public void pass(IExecutionPathResultsVisitor executionPathResultsVisitor)
        {
            if (hasMoreBlocks())
                getNextBlock().accept(executionPathResultsVisitor);
        }
    }

    public class DecisionOutcomeProvider : ExecutionResultsInstructionBlock
    {
        /// <summary>
        /// Code 3 marks decision blocks; the three path constants are the values a decision can
        /// record.
        /// </summary>
        public const System.SByte UNIQUE_BLOCK_CODE = (System.SByte) 3;
        public const System.SByte NORTHERN_PATH_TAKEN = (System.SByte) 0;
        public const System.SByte EASTERN_PATH_TAKEN = (System.SByte) 1;
        public const System.SByte SOUTHERN_PATH_TAKEN = (System.SByte) 2;

        private System.SByte decisionPathTaken;

        public virtual System.SByte DecisionPathTaken
        {
            get
            {
                return decisionPathTaken;
            }

        }

        public override System.SByte UniqueBlockCode
        {
            get
            {
                return UNIQUE_BLOCK_CODE;
            }

        }


        /// <summary>
        /// Any sbyte is accepted; a value other than 0, 1 or 2 makes all three path checks false.
        /// </summary>
        public DecisionOutcomeProvider(System.SByte decisionPathTaken)
        {
            this.decisionPathTaken = decisionPathTaken;
        }

        public virtual bool wasNorthernPathTaken()
        {
            return decisionPathTaken == NORTHERN_PATH_TAKEN;
        }

        public virtual bool wasEasternPathTaken()
        {
            return decisionPathTaken == EASTERN_PATH_TAKEN;
        }

        public virtual bool wasSouthernPathTaken()
        {
            return decisionPathTaken == SOUTHERN_PATH_TAKEN;
        }

        /// <summary>
        /// The visitor sees this block before any later one, and the walk then continues down the
        /// chain.
        /// </summary>
        public override void accept(IExecutionPathResultsVisitor executionPathResultsVisitor)
        {
            executionPathResultsVisitor.visit(this);
            pass(executionPathResultsVisitor);
        }
    }
}
