/*
 * Holds one collection's values in eight parallel arrays, one per supported type, each sized to
 * the shape's surface size when the store is built. Setters do not consult the shape, so a
 * position may hold values in several arrays at once. Each setter writes and raises that
 * position's change bit only when the new value differs from the stored one; hasValueChanged,
 * hasChanged and resetChangeInfo read or clear those bits. Type identifiers are read from the
 * shared shape on each queryShape call.
 */
using System;
using System.Collections;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse
{
	/// <since>  2001.05.04
	/// </since>
	/// <see cref="IOrderedDataCollectionStore"/>
	/// 
	public class OrderedDataCollectionStore:IOrderedDataCollectionStore
	{
		private System.String[] stringArray;
		private sbyte[] byteArray;
		private short[] shortArray;
		private int[] integerArray;
		private long[] longArray;
		private bool[] booleanArray;
		private float[] floatArray;
		private double[] doubleArray;
		private IOrderedDataCollectionShape orderedDataCollectionShape;
		/// <summary>
		/// One bit per position, padded to a multiple of 64; only setters raise bits and only
		/// resetChangeInfo clears them.
		/// </summary>
		private System.Collections.BitArray changeBitSet;
		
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
			// The bit count is rounded up to whole 64-bit words: size 70 gives 70/64+1 = 2 words,
			// 128 bits; size 64 gives exactly 64; size 0 gives none. Padding bits stay false
			// because a setter's array access fails before any bit beyond the size could be set.
			changeBitSet = new System.Collections.BitArray((orderedDataCollectionShape.ShapeSurfaceSize % 64 == 0?orderedDataCollectionShape.ShapeSurfaceSize / 64:orderedDataCollectionShape.ShapeSurfaceSize / 64 + 1) * 64);
			// Runs after the shape is assigned because it reads the size from it.
			initializeStorage();
		}
		
		private void  initializeStorage()
		{
			int shapeSurfaceSize = orderedDataCollectionShape.ShapeSurfaceSize;
			
			stringArray = new System.String[shapeSurfaceSize];
			byteArray = new sbyte[shapeSurfaceSize];
			shortArray = new short[shapeSurfaceSize];
			integerArray = new int[shapeSurfaceSize];
			longArray = new long[shapeSurfaceSize];
			booleanArray = new bool[shapeSurfaceSize];
			floatArray = new float[shapeSurfaceSize];
			doubleArray = new double[shapeSurfaceSize];
		}
		
		public virtual void  setString(int identifierPosition, System.String stringValue)
		{
			// Null-aware comparison: stored null and new "a" is a change; stored "a" and new null
			// is a change and stores null; both null leaves the slot and bit untouched.
			if ((getString(identifierPosition) == null && stringValue != null) || (getString(identifierPosition) != null && !getString(identifierPosition).Equals(stringValue)))
			{
				stringArray[identifierPosition] = stringValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual System.String getString(int identifierPosition)
		{
			return stringArray[identifierPosition];
		}
		
		public virtual void  setByte(int identifierPosition, sbyte byteValue)
		{
			if (getByte(identifierPosition) != byteValue)
			{
				byteArray[identifierPosition] = byteValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual sbyte getByte(int identifierPosition)
		{
			return byteArray[identifierPosition];
		}
		
		public virtual void  setShort(int identifierPosition, short shortValue)
		{
			if (getShort(identifierPosition) != shortValue)
			{
				shortArray[identifierPosition] = shortValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual short getShort(int identifierPosition)
		{
			return shortArray[identifierPosition];
		}
		
		public virtual void  setInteger(int identifierPosition, int integerValue)
		{
			if (getInteger(identifierPosition) != integerValue)
			{
				integerArray[identifierPosition] = integerValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual int getInteger(int identifierPosition)
		{
			return integerArray[identifierPosition];
		}
		
		public virtual void  setLong(int identifierPosition, long longValue)
		{
			if (getLong(identifierPosition) != longValue)
			{
				longArray[identifierPosition] = longValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual long getLong(int identifierPosition)
		{
			return longArray[identifierPosition];
		}
		
		public virtual void  setBoolean(int identifierPosition, bool booleanValue)
		{
			if (getBoolean(identifierPosition) != booleanValue)
			{
				booleanArray[identifierPosition] = booleanValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual bool getBoolean(int identifierPosition)
		{
			bool rt = booleanArray[identifierPosition];
			return rt;
		}
		
		public virtual void  setFloat(int identifierPosition, float floatValue)
		{
			// NaN never compares equal, so writing NaN over NaN still counts as a change and
			// raises the bit.
			if (getFloat(identifierPosition) != floatValue)
			{
				floatArray[identifierPosition] = floatValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual float getFloat(int identifierPosition)
		{
			return floatArray[identifierPosition];
		}
		
		public virtual void  setDouble(int identifierPosition, double doubleValue)
		{
			if (getDouble(identifierPosition) != doubleValue)
			{
				doubleArray[identifierPosition] = doubleValue;
				changeBitSet.Set(identifierPosition, true);
			}
		}
		
		public virtual double getDouble(int identifierPosition)
		{
			return doubleArray[identifierPosition];
		}
		
		/// <summary>
		/// Null flags are not stored here; the call has no effect.
		/// </summary>
		public virtual void  setNull(int identifierPosition, bool isNull)
		{
		}
		
		public virtual bool isNull(int identifierPosition)
		{
			return false;
		}
		
		public virtual bool hasValueChanged(int identifierPosition)
		{
			return changeBitSet.Get(identifierPosition);
		}
		
		public virtual bool hasChanged()
		{
			// Scans every bit, padding included, and stops at the first raised one.
			foreach (bool changed in changeBitSet)
			{
				if (changed)
					return true;
			}
			return false;
		}
		
		public virtual void  resetChangeInfo()
		{
			// Clears only the change bits; stored values are kept.
			changeBitSet.SetAll(false);
		}
		
		public virtual sbyte queryShape(int identifierPosition)
		{
			return orderedDataCollectionShape.queryShape(identifierPosition);
		}
	}
}
