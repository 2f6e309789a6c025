namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	
	/// <summary>
	/// <p>Title: ExecutionInstructionBlock</p>
	/// <p>Description: Provides the default behavior for an Execution Instruction block.  The default behavior
	/// provided is to the effect of providing a more explicit understanding to working with
	/// well defined execution instruction blocks.</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public abstract class ExecutionInstructionBlock : IExecutionPathVisitorAcceptor, INextExecutionInstructionBlock, IFindNamedExecutionInstructionBlock
	{
		/// <summary>
		/// Specifies a single {@link ExecutionInstructionBlock} that will be executed after the
		/// invocation to the {@link #execute} method.
		/// @since 1.0
		/// @see #setNextBlock
		/// @see #getNextBlock
		/// </summary>
		internal ExecutionInstructionBlock nextBlock;

		/// <returns> sbyte  </returns>
		public abstract sbyte UniqueBlockCode { get; }

		/// <summary>
		/// {@link #accept} is part of the visitor pattern acceptance mechanizm.
		/// 
		/// @since 1.0
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public abstract void  accept(IExecutionPathVisitor executionPathVisitor);

		public virtual bool FirstBlock
		{
			get
			{
				return false;
			}
			
		}

		/// <summary>
		/// @param nextBlock the {@link ExecutionInstructionBlock} that will be the next instruction
		/// block to execute following the invocation to {@link #execute}.
		/// @since 1.0
		/// </summary>
		public virtual void  setNextBlock(ExecutionInstructionBlock nextBlock)
		{
			this.nextBlock = nextBlock;
		}

		/// <returns> {@link ExecutionInstructionBlock} that will be the next instruction block to execute
		/// following the invocation to {@link #execute}.
		/// @since 1.0
		/// </returns>
		public virtual ExecutionInstructionBlock getNextBlock()
		{
			// Returns null when no block has been linked yet.
			if (nextBlock != null)
			{
				return nextBlock;
			}
			else
			{
				return null;
			}
		}

		/// <returns> <code>true</code> if the block has another linked instruction block, else
		/// <code>false</code>
		/// @since 1.0
		/// </returns>
		public virtual bool hasMoreBlocks()
		{
			// Base blocks always report a successor. Only the terminators return false, so every
			// chain is expected to end in a terminator.
			return true;
		}

		/// <param name="namedInstance">The name of the named instance to evaluate for its' presence
		/// in the instruction block.</param>
		/// <returns> <code>true</code> if the block has passed the argument in as a
		/// named instance, else <code>false</code> if the block has no knowledge of the named instance.
		/// @since 1.0
		/// </returns>
		public virtual bool isNamedInstance(System.String namedInstance)
		{
			// By default a block answers to no name, so find never matches it and moves on to the
			// next block.
			return false;
		}
		
		/// <param name="uniqueBlockCode">The instruction block's identifier in word code to be compared
		/// against</param>
		/// <param name="namedInstance">The name of the named instance</param>
		/// <returns> {@link ExecutionInstructionBlock} if found or null if not found
		/// @since 1.0
		/// </returns>
		public virtual ExecutionInstructionBlock find(sbyte uniqueBlockCode, System.String namedInstance)
		{
			// A match needs both the name and the block code. Otherwise the search walks forward
			// recursively and returns null at the end of the links or at a terminator.
			if (isNamedInstance(namedInstance) && UniqueBlockCode == uniqueBlockCode)
				return this;
			else if (hasMoreBlocks())
			{
				ExecutionInstructionBlock b = getNextBlock();
				if (b != null)
					return b.find(uniqueBlockCode, namedInstance);
				else
					return null;
			}
			else
				return null;
		}
		
		/// <summary>
		/// {@link #pass(ExecutionPathVisitor)} should maintain
		/// the path through the execution path state.
		/// 
		/// @since 1.0
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public virtual void  pass(IExecutionPathVisitor executionPathVisitor)
		{
			// Passes the visitor on to the next block, so one accept call on a head block visits
			// the whole chain up to its terminator. Every non-terminator block needs a linked
			// successor before a visitor is passed, or getNextBlock returns null here.
			if (hasMoreBlocks())
				getNextBlock().accept(executionPathVisitor);
		}
	}
}
