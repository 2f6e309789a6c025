using System;
using System.Collections;

namespace com.rational.rose.dm.util.collections
{
	
	/// <summary> Provides an abstract vector. A vector is an dynamic array that can grow.
	/// As elements are added, the array grows automatically without the
	/// client having to manage it.
	/// </summary>
	
	public abstract class AbstractVector
	{
		/// <summary> Vector (collection) is core vector implementation</summary>
		protected internal ArrayList vector;
		
		/// <summary> Defines the size for the initial vector</summary>
		private const int INITIAL_CAPACITY = 5;
		
		/// <summary> Defines the increment used to enlarge the vector</summary>
		private const int CAPACITY_INCREMENT = 10;
		
		/// <summary> Constructs an empty vector</summary>
		protected internal AbstractVector():this(INITIAL_CAPACITY, CAPACITY_INCREMENT)
		{
		}
		
		/// <summary> Constructs an empty vector with the specified initial capacity</summary>
		/// <param name="initialCapacity">
		/// </param>
		protected internal AbstractVector(int initialCapacity):this(initialCapacity, CAPACITY_INCREMENT)
		{
		}
		
		/// <summary> Constructs an empty vector with the specified initial capacity and capacity
		/// increment
		/// </summary>
		/// <param name="initialCapacity">
		/// </param>
		/// <param name="capacityIncrement">
		/// </param>
		protected internal AbstractVector(int initialCapacity, int capacityIncrement)
		{
			// The ArrayList grows by its own rule as items are added. A negative initialCapacity
			// throws ArgumentOutOfRangeException.
			vector = new ArrayList(initialCapacity);
		}
		
		
		/// <summary> Returns the number of components in this vector.</summary>
		public virtual int size()
		{
			// Count is the number of stored items, not the reserved capacity, so a new vector with
			// capacity 5 reports 0.
			return vector.Count;
		}
		
		/// <summary> Tests if a specified object is a component in this vector.
		/// </summary>
		public virtual bool contains(System.Object object_Renamed)
		{
			// Matching uses Equals, and null is accepted and matches a stored null.
			return vector.Contains(object_Renamed);
		}
		
		/// <summary> Removes all components from this vector. The method name does not
		/// agree with Java naming conventions, but reflects its similar methods
		/// in java.util.Vector
		/// </summary>
		public virtual void  removeAllElements()
		{
			// Removing the whole range empties the list but keeps its capacity. On an empty list
			// nothing is removed.
			vector.RemoveRange(0, vector.Count);
		}

		
		/// <summary> Copies the components of this vector into the specified array item. The
		/// array must be big enough to hold all the objects in this vector.
		/// </summary>
		/// <param name="vectorDestination">
		/// </param>
		public virtual void copyInto(System.Object[] vectorDestination)
		{
			// Copying starts at destination index 0 and leaves extra slots untouched. A null array
			// throws ArgumentNullException, and one shorter than size() throws ArgumentException.
			vector.CopyTo(vectorDestination);
		}
		
		/// <summary> Returns a description of the underlying list as a string</summary>
		public override System.String ToString()
		{
			// ArrayList inherits Object.ToString, so this yields the type name rather than the
			// items.
			return vector.ToString();
		}
	}
}
