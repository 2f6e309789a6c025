namespace com.rational.rose.dm.util.collections
{
	/// <summary> Provides an abstract queue with enqueue and dequeue method.
	/// A queue is like a car wash: A car enters like a service and is
	/// processed for washing.
	/// </summary>
	public abstract class AbstractQueue
	{
		/// <summary>
		/// Both state properties pass straight to the shared queue, so a subclass that overrides
		/// one should keep the other consistent.
		/// </summary>
		public virtual bool Empty
		{
			get
			{
				return queue.Empty;
			}
			
		}
		public virtual bool NotEmpty
		{
			get
			{
				return queue.NotEmpty;
			}
			
		}
		/// <summary> Queue (collection) is core queue implementation</summary>
		/// <seealso cref="Queue">
		/// </seealso>
		protected internal Queue queue;
		
		/// <summary> Constructs an AbstractQueue object.</summary>
		protected internal AbstractQueue()
		{
			// The queue is created here, so Empty, NotEmpty and clear can use it without a null
			// check unless a subclass replaces the field.
			queue = new Queue();
		}
		
		/// <summary> Clears out all element's in the queue</summary>
		public virtual void  clear()
		{
			queue.clear();
		}
	}
}
