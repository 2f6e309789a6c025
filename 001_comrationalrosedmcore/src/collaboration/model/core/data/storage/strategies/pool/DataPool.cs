/*
 * Hands out integer slots in a typed value array that a subclass keeps, reusing released slots
 * before new ones and doubling the array when it is full. The subclass supplies DataPoolType and
 * one pair of typed accessors. The base class uses DataPoolType to pick which accessor reads,
 * writes or resets a slot, passing values as boxed objects. requestIndice and releaseIndice share
 * the free stack, the next unused index and the capacity, all under a lock on the pool.
 */
using System;
using System.Collections;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	/// <summary>
	/// Base of the typed pools. It hands out storage indices, reuses released ones, and grows the
	/// storage of its subclass when every index is taken, carrying the values already held over.
	/// A subclass holds the array of its own type and overrides only that type's accessors; the
	/// accessors of the other types throw DataStorageShapeMismatchException.
	/// </summary>
	public abstract class DataPool : IDataPool, ITypedStorageAccess, ITypedStorageAllocation
	{
		/// <summary>
		/// Capacity before the first growth; after that the pool holds 128, then 256 slots, and so
		/// on.
		/// </summary>
		private const int INITIAL_STORAGE_SIZE = 64;
		
		/// <summary>
		/// Selects the branch taken in defaultValue, getValue and setValue; a code not matched
		/// there is treated as double.
		/// </summary>
		public abstract sbyte DataPoolType
		{
			get;
		}
		
		/// <summary>
		/// Capacity currently recorded; nextIndice runs from 0 up to this value, and reaching it
		/// triggers growth.
		/// </summary>
		private int storageSize;
		private int nextIndice;
		/// <summary>
		/// Boxed indices that were released and not yet reused; they are popped last in, first out.
		/// </summary>
		private Stack releasedIndices;
		
		protected internal DataPool()
		{
			releasedIndices = new Stack();
			// The call is virtual, so a subclass override creates its 64-slot array here, before
			// the subclass constructor body runs.
			allocateStorage(INITIAL_STORAGE_SIZE);
		}
		
		/// <summary>
		/// Records the size; a subclass calls this first and then replaces its array.
		/// </summary>
		public virtual void  allocateStorage(int storageSize)
		{
			this.storageSize = storageSize;
		}
		
		/// <summary>
		/// Locked, because stores give their indices back from their finalizers, on another
		/// thread.
		/// </summary>
		public virtual int requestIndice()
		{
			lock (this)
			{
				// Recycled slots go out before new ones, so after releasing 5 and then 9, the next
				// two requests return 9 and then 5.
				if (releasedIndices.Count > 0)
					return (int) releasedIndices.Pop();
				// With all 64 slots handed out, nextIndice is 64: storage grows to 128, this call
				// returns 64 and the next new slot is 65.
				if (nextIndice == storageSize)
					growStorage();
				return nextIndice++;
			}
		}
		
		/// <summary>
		/// The slot is cleared to its type's default before it is given out again.
		/// </summary>
		public virtual void  releaseIndice(int storageIndice)
		{
			lock (this)
			{
				// Clearing inside the same lock keeps a concurrent request from popping this index
				// before its slot is reset.
				setValue(storageIndice, defaultValue());
				releasedIndices.Push(storageIndice);
			}
		}
		
		private void  growStorage()
		{
			// Runs inside requestIndice's lock; every slot up to the old capacity is copied out as
			// a boxed value through the subclass getter.
			int size = storageSize;
			System.Object[] values = new System.Object[size];
			for (int i = 0; i < size; i++)
				values[i] = getValue(i);
			// allocateStorage replaces the subclass array, so the values are written back after it.
			allocateStorage(size * 2);
			for (int i = 0; i < size; i++)
				setValue(i, values[i]);
		}
		
		/// <summary>
		/// Each zero is boxed as the pool's exact type because setValue unboxes with a cast to that
		/// type; a boxed int passed to the short branch would throw InvalidCastException.
		/// </summary>
		private System.Object defaultValue()
		{
			switch (DataPoolType)
			{
				case IOrderedDataCollection_Fields.STRING_DATA_TYPE:  return null;
				case IOrderedDataCollection_Fields.BYTE_DATA_TYPE:  return (sbyte) 0;
				case IOrderedDataCollection_Fields.SHORT_DATA_TYPE:  return (short) 0;
				case IOrderedDataCollection_Fields.INTEGER_DATA_TYPE:  return 0;
				case IOrderedDataCollection_Fields.LONG_DATA_TYPE:  return 0L;
				case IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE:  return false;
				case IOrderedDataCollection_Fields.FLOAT_DATA_TYPE:  return 0.0f;
				default:  return 0.0;
			}
		}
		
		private System.Object getValue(int storageIndice)
		{
			switch (DataPoolType)
			{
				case IOrderedDataCollection_Fields.STRING_DATA_TYPE:  return getString(storageIndice);
				case IOrderedDataCollection_Fields.BYTE_DATA_TYPE:  return getByte(storageIndice);
				case IOrderedDataCollection_Fields.SHORT_DATA_TYPE:  return getShort(storageIndice);
				case IOrderedDataCollection_Fields.INTEGER_DATA_TYPE:  return getInteger(storageIndice);
				case IOrderedDataCollection_Fields.LONG_DATA_TYPE:  return getLong(storageIndice);
				case IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE:  return getBoolean(storageIndice);
				case IOrderedDataCollection_Fields.FLOAT_DATA_TYPE:  return getFloat(storageIndice);
				default:  return getDouble(storageIndice);
			}
		}
		
		private void  setValue(int storageIndice, System.Object value_Renamed)
		{
			switch (DataPoolType)
			{
				case IOrderedDataCollection_Fields.STRING_DATA_TYPE:  setString(storageIndice, (string) value_Renamed); break;
				case IOrderedDataCollection_Fields.BYTE_DATA_TYPE:  setByte(storageIndice, (sbyte) value_Renamed); break;
				case IOrderedDataCollection_Fields.SHORT_DATA_TYPE:  setShort(storageIndice, (short) value_Renamed); break;
				case IOrderedDataCollection_Fields.INTEGER_DATA_TYPE:  setInteger(storageIndice, (int) value_Renamed); break;
				case IOrderedDataCollection_Fields.LONG_DATA_TYPE:  setLong(storageIndice, (long) value_Renamed); break;
				case IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE:  setBoolean(storageIndice, (bool) value_Renamed); break;
				case IOrderedDataCollection_Fields.FLOAT_DATA_TYPE:  setFloat(storageIndice, (float) value_Renamed); break;
				default:  setDouble(storageIndice, (double) value_Renamed); break;
			}
		}
		
		/// <summary>
		/// Reached for any type the subclass does not override, including through getValue and
		/// setValue when DataPoolType does not match the overridden pair.
		/// </summary>
		public virtual void  setString(int storageIndice, string stringValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual string getString(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual void  setShort(int storageIndice, short shortValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual short getShort(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual void  setByte(int storageIndice, sbyte byteValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual sbyte getByte(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual void  setInteger(int storageIndice, int integerValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual int getInteger(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual void  setLong(int storageIndice, long longValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual long getLong(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual void  setBoolean(int storageIndice, bool booleanValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual bool getBoolean(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual void  setFloat(int storageIndice, float floatValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual float getFloat(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual void  setDouble(int storageIndice, double doubleValue)
		{
			throw new DataStorageShapeMismatchException();
		}
		public virtual double getDouble(int storageIndice)
		{
			throw new DataStorageShapeMismatchException();
		}
	}
}
