/*
 * Base for collections that hold values by position, where each position has a shape code from 0
 * to 7 that selects its typed accessor. Subclasses supply storage, shapes, change tracking and the
 * typed getters and setters. The shared helpers copy, toString and fromString take an
 * IOrderedDataCollectionStore and work on it position by position, using this collection's
 * queryShape to pick the accessor. hasSameContentsAs compares two collections position by position
 * and returns false at the first difference.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public abstract class AbstractOrderedDataCollection : IOrderedDataCollection, ITypedStorageAccess, ITypedStorageNullable, ITypedStorageIntrospection, IOrderedDataCollectionShapeIntrospection
	{
		public abstract IOrderedDataCollection copy();
		public abstract void fromString(int identitierPosition, string value_Renamed);
		public abstract bool hasValueChanged(int identifierPosition);
		public abstract bool hasChanged();
		public abstract void resetChangeInfo();
		public abstract System.String toString(int identifierPosition);
		public abstract int ShapeSurfaceSize
		{
			get;
		}
		public abstract sbyte queryShape(int identifierPosition);
		public abstract void setString(int identifierPosition, string stringValue);
		public abstract System.String getString(int identifierPosition);
		public abstract void setShort(int identifierPosition, short shortValue);
		public abstract short getShort(int identifierPosition);
		public abstract void setByte(int identifierPosition, sbyte byteValue);
		public abstract sbyte getByte(int identifierPosition);
		public abstract void setInteger(int identifierPosition, int integerValue);
		public abstract int getInteger(int identifierPosition);
		public abstract void setLong(int identifierPosition, long longValue);
		public abstract long getLong(int identifierPosition);
		public abstract void setBoolean(int identifierPosition, bool booleanValue);
		public abstract bool getBoolean(int identifierPosition);
		public abstract void setFloat(int identifierPosition, float floatValue);
		public abstract float getFloat(int identifierPosition);
		public abstract void setDouble(int identifierPosition, double doubleValue);
		public abstract double getDouble(int identifierPosition);
		public abstract void setNull(int identifierPosition, bool isNull);
		public abstract bool isNull(int identifierPosition);
		/// <summary>
		/// Copies every position of the store into the target collection and returns the same
		/// target. The loop bound comes from the store, but the shape for each position comes from
		/// this collection. The shapes must therefore cover at least that many positions and match
		/// the store's layout.
		/// </summary>
		public virtual IOrderedDataCollection copy(IOrderedDataCollection orderedDataCollection, IOrderedDataCollectionStore orderedDataCollectionStore)
		{
			int i;
			int n;
			n = orderedDataCollectionStore.ShapeSurfaceSize;
			for (i = 0; i < n; i++)
			{
				// A shape outside 0 to 7 matches no case. No value is copied for that position,
				// but its null flag below is still copied.
				switch (queryShape(i))
				{
					
					case 0:  orderedDataCollection.setString(i, orderedDataCollectionStore.getString(i));
						break;
					
					case 1:  orderedDataCollection.setByte(i, orderedDataCollectionStore.getByte(i));
						break;
					
					case 2:  orderedDataCollection.setShort(i, orderedDataCollectionStore.getShort(i));
						break;
					
					case 3:  orderedDataCollection.setInteger(i, orderedDataCollectionStore.getInteger(i));
						break;
					
					case 4:  orderedDataCollection.setLong(i, orderedDataCollectionStore.getLong(i));
						break;
					
					case 5:  orderedDataCollection.setBoolean(i, orderedDataCollectionStore.getBoolean(i));
						break;
					
					case 6:  orderedDataCollection.setFloat(i, orderedDataCollectionStore.getFloat(i));
						break;
					
					case 7:  orderedDataCollection.setDouble(i, orderedDataCollectionStore.getDouble(i));
						break;
				}
				// The null flag is copied after the value, so a null position in the store stays
				// null in the target even though a value was written to it.
				orderedDataCollection.setNull(i, orderedDataCollectionStore.isNull(i));
			}
			return orderedDataCollection;
		}
		public virtual System.String toString(int identifierPosition, IOrderedDataCollectionStore orderedDataCollectionStore)
		{
			sbyte shape;
			// The shape decides which typed getter is read. Numbers and booleans are formatted
			// with .NET ToString using the current culture.
			shape = queryShape(identifierPosition);
			switch (shape)
			{
				
				case 0:  return orderedDataCollectionStore.getString(identifierPosition);
				
				// The byte is held in the shape variable, which has the same sbyte type, before it
				// is formatted. For example, a stored -56 gives "-56".
				case 1:  shape = orderedDataCollectionStore.getByte(identifierPosition);
					return shape.ToString();
				
				case 2:  return orderedDataCollectionStore.getShort(identifierPosition).ToString();
				
				case 3:  return orderedDataCollectionStore.getInteger(identifierPosition).ToString();
				
				case 4:  return orderedDataCollectionStore.getLong(identifierPosition).ToString();
				
				case 5:  return orderedDataCollectionStore.getBoolean(identifierPosition).ToString();
				
				case 6:  return orderedDataCollectionStore.getFloat(identifierPosition).ToString();
				
				case 7:  return orderedDataCollectionStore.getDouble(identifierPosition).ToString();
				
				// An unknown shape throws instead of returning a string.
				default: 
					throw new System.SystemException();
				
			}
		}
		public virtual void fromString(int identifierPosition, string stringValue, IOrderedDataCollectionStore orderedDataCollectionStore)
		{
			// Parses the text for the position's shape and writes it to the store. The .NET Parse
			// methods use the current culture and throw on bad or out-of-range text, for example
			// "40000" for a short. Those exceptions are not caught here.
			switch (queryShape(identifierPosition))
			{
				
				case 0:  orderedDataCollectionStore.setString(identifierPosition, stringValue);
					break;
				
				// Text is parsed as a signed byte when it fits; otherwise as an unsigned byte from
				// 0 to 255 and cast, so "200" is stored as -56.
				case 1:  sbyte parsedByte;
					orderedDataCollectionStore.setByte(identifierPosition, System.SByte.TryParse(stringValue, out parsedByte) ? parsedByte : (sbyte) System.Byte.Parse(stringValue));
					break;
				
				case 2:  orderedDataCollectionStore.setShort(identifierPosition, System.Int16.Parse(stringValue));
					break;
				
				case 3:  orderedDataCollectionStore.setInteger(identifierPosition, System.Int32.Parse(stringValue));
					break;
				
				case 4:  orderedDataCollectionStore.setLong(identifierPosition, System.Int64.Parse(stringValue));
					break;
				
				case 5:  orderedDataCollectionStore.setBoolean(identifierPosition, System.Boolean.Parse(stringValue));
					break;
				
				case 6:  orderedDataCollectionStore.setFloat(identifierPosition, (float) System.Single.Parse(stringValue));
					break;
				
				case 7:  orderedDataCollectionStore.setDouble(identifierPosition, System.Double.Parse(stringValue));
					break;
				
				default: 
					throw new System.SystemException();
				
			}
		}
		public virtual bool hasSameContentsAs(IOrderedDataCollection orderedDataCollection)
		{
			int i;
			// Collections of different sizes are never equal, so no positions are read when the
			// sizes differ.
			if (ShapeSurfaceSize != orderedDataCollection.ShapeSurfaceSize)
				return false;
			else
			{
				// Returns false at the first position that differs, so later positions are not
				// read.
				for (i = 0; i < ShapeSurfaceSize; i++)
					if (!hasSameContentsAt(i, orderedDataCollection))
						return false;
				return true;
			}
		}
		private bool hasSameContentsAt(int i, IOrderedDataCollection otherCollection)
		{
			bool result;
			// A shape mismatch at a position makes that position unequal without reading either
			// value. Null flags are not compared at all, only the stored values.
			if (queryShape(i) != otherCollection.queryShape(i))
				result = false;
			else
				switch (queryShape(i))
				{
					
					case 5:  
						result = (getBoolean(i) == otherCollection.getBoolean(i));
						break;
					
					case 1:  
						result = (getByte(i) == otherCollection.getByte(i));
						break;
					
					case 7:  
						// Floating values are compared with ==, so a NaN at the same position in
						// both collections counts as different.
						result = (getDouble(i) == otherCollection.getDouble(i));
						break;
					
					case 6:  
						result = (getFloat(i) == otherCollection.getFloat(i));
						break;
					
					case 3:  
						result = (getInteger(i) == otherCollection.getInteger(i));
						break;
					
					case 4:  
						result = (getLong(i) == otherCollection.getLong(i));
						break;
					
					case 2:  
						result = (getShort(i) == otherCollection.getShort(i));
						break;
					
					case 0:  
						// Null and the empty string are treated as the same value in either
						// direction. So null matches null or "", "" matches null, and two non-null
						// strings must match by ordinal Equals.
						if (getString(i) == null)
							result = (otherCollection.getString(i) == null || otherCollection.getString(i).Equals(""));
						else if (otherCollection.getString(i) == null)
							result = (getString(i) == null || getString(i).Equals(""));
						else
							result = getString(i).Equals(otherCollection.getString(i));
						break;
					
					// Shapes outside 0 to 7 throw DataStorageException here, while copy skips them
					// without an error.
					default: 
						throw new DataStorageException();
					
				}
			return result;
		}
	}
}
