/*
 * Maps each position of a shape onto a slot in the typed pool that the shape assigns to that
 * position, and records per position whether its value has changed. Construction claims one
 * storage index per position by calling requestIndice on that position's pool, and finalization
 * hands each index back with releaseIndice. A read or write goes through three steps: the shape
 * supplies the pool for the position, storageIndiceArray supplies the slot, and the pool reads or
 * writes that slot. Setters write and set the change bit only when the new value differs from the
 * current one. resetChangeInfo clears every bit, ready for the next round of changes.
 */
using System;
using System.Collections;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class OrderedDataCollectionStore:IOrderedDataCollectionStore, ITypedStorageAccess, ITypedStorageNullable, ITypedStorageIntrospection, IOrderedDataCollectionShapeIntrospection
	{
		/// <summary>
		/// Indexed by position; each entry is the slot index that the position's pool returned from
		/// requestIndice when this store was built.
		/// </summary>
		private int[] storageIndiceArray;
		private IOrderedDataCollectionShape orderedDataCollectionShape;
		/// <summary>
		/// One bit per position, plus padding up to a multiple of 64, that is set when a setter
		/// stores a different value.
		/// </summary>
		private BitArray changeBitSet;
		
		public virtual int ShapeSurfaceSize
		{
			get
			{
				return orderedDataCollectionShape.ShapeSurfaceSize;
			}
		}
		
		public virtual IOrderedDataCollectionShape OrderedDataCollectionShape
		{
			get
			{
				return orderedDataCollectionShape;
			}
		}
		
		internal OrderedDataCollectionStore(IOrderedDataCollectionShape orderedDataCollectionShape)
		{
			this.orderedDataCollectionShape = orderedDataCollectionShape;
			// Rounds the bit count up to a whole number of 64-bit blocks: a surface of 10 gives
			// 10/64+1 = 1 block, or 64 bits; 128 gives exactly 128; 0 gives 0.
			this.changeBitSet = new BitArray(((orderedDataCollectionShape.ShapeSurfaceSize % 64 == 0?orderedDataCollectionShape.ShapeSurfaceSize / 64:orderedDataCollectionShape.ShapeSurfaceSize / 64 + 1) * 64));
			// Every position needs a defined pool by this point; an undefined position has a null
			// pool, and the index request on it throws.
			initializeStorage();
		}
		
		

		/// <summary>
		/// ************ ITyped*NullableDataCollection Interface implementation
		/// </summary>
		public virtual void  setNull(int identifierPosition, bool isNull)
		{
		}
		
		public virtual bool isNull(int identifierPosition)
		{
			return false;
		}

		//*************  ITyped*NullableDataCollection Interface implementation


		/// <summary>
		/// ********* ITyped*DataCollectionIntrospection Implementation
		/// </summary>
		public virtual sbyte queryShape(int identifierPosition)
		{
			return orderedDataCollectionShape.queryShape(identifierPosition);
		}
		//********   ITyped*DataCollectionIntrospection Implementation
		


		/// <summary>
		/// *************   ITyped*DataAccess Primitive value accessor implementation
		/// </summary>
		public virtual void  setString(int identifierPosition, string stringValue)
		{
			// Marks a change only when the value differs; a null stored value matches only a null
			// new value.
			if (((System.Object) (getString(identifierPosition)) == null && (System.Object) stringValue != null) || ((System.Object) (getString(identifierPosition)) != null && !getString(identifierPosition).Equals(stringValue)))
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setString(getStorageIndice(identifierPosition), stringValue);
				// The bit is set only after the write, and only when the check above found a
				// difference.
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual System.String getString(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getString(getStorageIndice(identifierPosition));
		}
		
		public virtual void  setByte(int identifierPosition, sbyte byteValue)
		{
			// Reads the current value first, so writing an equal value leaves both the slot and
			// the change bit untouched: with 5 stored, setByte(5) does nothing and setByte(6)
			// writes and marks the position.
			if (getByte(identifierPosition) != byteValue)
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setByte(getStorageIndice(identifierPosition), byteValue);
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual sbyte getByte(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getByte(getStorageIndice(identifierPosition));
		}
		
		public virtual void  setShort(int identifierPosition, short shortValue)
		{
			if (getShort(identifierPosition) != shortValue)
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setShort(getStorageIndice(identifierPosition), shortValue);
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual short getShort(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getShort(getStorageIndice(identifierPosition));
		}
		
		public virtual void  setInteger(int identifierPosition, int integerValue)
		{
			if (getInteger(identifierPosition) != integerValue)
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setInteger(getStorageIndice(identifierPosition), integerValue);
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual int getInteger(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getInteger(getStorageIndice(identifierPosition));
		}
		
		public virtual void  setLong(int identifierPosition, long longValue)
		{
			if (getLong(identifierPosition) != longValue)
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setLong(getStorageIndice(identifierPosition), longValue);
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual long getLong(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getLong(getStorageIndice(identifierPosition));
		}
		
		public virtual void  setBoolean(int identifierPosition, bool booleanValue)
		{
			if (getBoolean(identifierPosition) != booleanValue)
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setBoolean(getStorageIndice(identifierPosition), booleanValue);
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual bool getBoolean(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getBoolean(getStorageIndice(identifierPosition));
		}
		
		public virtual void  setFloat(int identifierPosition, float floatValue)
		{
			if (getFloat(identifierPosition) != floatValue)
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setFloat(getStorageIndice(identifierPosition), floatValue);
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual float getFloat(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getFloat(getStorageIndice(identifierPosition));
		}
		
		public virtual void  setDouble(int identifierPosition, double doubleValue)
		{
			// For float and double, NaN compares unequal to everything, itself included, so
			// writing NaN marks the position changed on every call.
			if (getDouble(identifierPosition) != doubleValue)
			{
				orderedDataCollectionShape.getDataPool(identifierPosition).setDouble(getStorageIndice(identifierPosition), doubleValue);
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual double getDouble(int identifierPosition)
		{
			return orderedDataCollectionShape.getDataPool(identifierPosition).getDouble(getStorageIndice(identifierPosition));
		}
		//**************   ITyped*DataAccess Primitive value accessor implementation
		


		/// <summary>
		/// ***************   Element Change verification Methods implementation
		/// </summary>
		public virtual bool hasValueChanged(int identifierPosition)
		{
			// True from the first differing write until the next resetChangeInfo.
			return changeBitSet.Get(identifierPosition);
		}
		
		public virtual bool hasChanged()
		{
			// Also scans the padding bits, but setters only ever set bits for real positions.
			for (int i = 0; i < changeBitSet.Length; i++)
				if (changeBitSet.Get(i))
					return true;
			return false;
		}
		
		public virtual void  resetChangeInfo()
		{
			// Only the change bits are cleared; the stored values stay as they are.
			changeBitSet.SetAll(false);
		}
		//**************   Element Change verification methods implementation
		
		~OrderedDataCollectionStore()
		{
			// Returns every slot index to its pool so that other stores can request it again.
			reclaimTypedMemory();
		}
		//*************     Cleanup helper methods


		/// <summary>
		/// ***************  Default IOrderedDataCollectionStore helper methods
		/// </summary>
		private int getStorageIndice(int identifierPosition)
		{
			// Throws IndexOutOfRangeException for a position outside the surface size that was
			// read when the store was built.
			return storageIndiceArray[identifierPosition];
		}
		
		private void  setStorageIndice(int identifierPosition, int typedPoolIndice)
		{
			storageIndiceArray[identifierPosition] = typedPoolIndice;
		}
		//**************  Default IOrderedDataCollectionStore helper methods
		


		/// <summary>
		/// ***************  Default IOrderedDataCollection helper methods
		/// </summary>
		private void  initializeStorage()
		{
			// Claims one index per position in position order; positions of the same type each get
			// their own index in one shared pool.
			int shapeSurfaceSize = orderedDataCollectionShape.ShapeSurfaceSize;
			storageIndiceArray = new int[shapeSurfaceSize];
			for (int i = 0; i < shapeSurfaceSize; i++)
				storageIndiceArray[i] = orderedDataCollectionShape.getDataPool(i).requestIndice();
		}
		
		/*
		* Reclaim typed memory (int) used by this OrderedDataCollection instance
		*/
		private void  reclaimTypedMemory()
		{
			// Uses the shape's current surface size and the pool now assigned to each position,
			// which must still match what initializeStorage used.
			int shapeSurfaceSize = orderedDataCollectionShape.ShapeSurfaceSize;
			for (int i = 0; i < shapeSurfaceSize; i++)
				orderedDataCollectionShape.getDataPool(i).releaseIndice(getStorageIndice(i));
		}
		//***************  Default IOrderedDataCollection helper methods
	}
}
