namespace com.rational.rose.dm.util.collections
{
	
	/// <summary>
	/// A growable first-in, first-out queue backed by an array. Popped slots are not reused until
	/// the queue drains and its indexes are reset.
	/// </summary>
	public class Queue
	{
		public virtual bool Empty
		{
			get
			{
				// Reading Empty resets both indexes once the head reaches the tail, so the array
				// space is reused. Because of this, even a read changes state.
				if (headIndex >= tailIndex)
				{
					initializeState();
					return true;
				}
				
				return false;
			}
			
		}
		public virtual bool NotEmpty
		{
			get
			{
				return !Empty;
			}
			
		}
		
		private const int DEFAULT_INITIAL_CAPACITY = 8;
		private const int DEFAULT_CAPACITY_INCREMENT = 10;
		
		private object[] objectArray;
		private int headIndex = 0;
		private int tailIndex = 0;
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		public Queue():this(8)
		{
		}
		
		/// <summary> Constructor with capacity.
		/// 
		/// @parameter initialCapacity
		/// </summary>
		public Queue(int initialCapacity)
		{
			objectArray = new object[initialCapacity];
			initializeState();
		}
		
		/// <summary> 
		/// </summary>
		/// <returns> next object in the queue, removing it.
		/// </returns>
		public virtual object pop()
		{
			if (Empty)
			{
				// Returns null when the queue is empty, so a null that was pushed cannot be told
				// apart from an empty queue.
				return null;
			}
			
			return objectArray[headIndex++];
		}
		
		/// <summary> 
		/// </summary>
		/// <returns> next object in the queue, leaving it in place.
		/// </returns>
		public virtual object peek()
		{
			if (Empty)
			{
				return null;
			}
			
			return objectArray[headIndex];
		}
		
		/// <summary> Add an object to the queue.
		/// 
		/// @parameter object
		/// </summary>
		public virtual void  push(object object_Renamed)
		{
			ensureCapacity();
			objectArray[tailIndex++] = object_Renamed;
		}
		
		/// <summary> Clear the queue.
		/// 
		/// </summary>
		public virtual void  clear()
		{
			initializeState();
		}
		
		private void  initializeState()
		{
			headIndex = 0;
			tailIndex = 0;
		}
		
		private void  ensureCapacity()
		{
			// Grows the array by 10 slots at a time, not by doubling. For example, a capacity of 8
			// becomes 18. Slots before headIndex are copied along with the rest.
			if (tailIndex >= objectArray.Length)
			{
				object[] newkeyArray = new object[objectArray.Length + DEFAULT_CAPACITY_INCREMENT];
				System.Array.Copy((System.Array) objectArray, 0, (System.Array) newkeyArray, 0, objectArray.Length);
				objectArray = newkeyArray;
			}
		}
	}
}
