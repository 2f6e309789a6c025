/*
 * Sparse ordered collection that keeps no values itself and forwards every typed read and write,
 * null flag, change query and shape query to one store built from the shape at construction. The
 * base class supplies the copy, toString and fromString logic and is handed that store as an
 * argument. Values are addressed by integer position, which must lie below the shape's surface
 * size; the store's arrays reject anything outside that range. Only setString adds behaviour of
 * its own, mapping a null argument before it reaches the store.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse
{
	/// <summary> This class provides a sparse implementation of IOrderedDataCollection.
	/// 
	/// </summary>
	/// <version>  1.0
	/// </version>
	/// <since>  2001.05.04
	/// </since>
	/// <see cref="IOrderedDataCollection"/>
	/// 
	public class OrderedDataCollection:AbstractOrderedDataCollection
	{
		/// <summary>
		/// Holds every value and change bit; internal so the named subclass can hand it to the base
		/// copy helper.
		/// </summary>
		internal IOrderedDataCollectionStore orderedDataCollectionStore;
		
		/// <summary>
		/// Read through the store from the shape on each call, while the store's arrays keep the
		/// length they had when the collection was built.
		/// </summary>
		public override int ShapeSurfaceSize
		{
			get
			{
				return orderedDataCollectionStore.ShapeSurfaceSize;
			}
			
		}
		
		public OrderedDataCollection(IOrderedDataCollectionShape orderedDataCollectionShape)
		{
			orderedDataCollectionStore = new OrderedDataCollectionStore(orderedDataCollectionShape);
		}
		
		public override bool hasValueChanged(int identifierPosition)
		{
			return orderedDataCollectionStore.hasValueChanged(identifierPosition);
		}
		
		public override bool hasChanged()
		{
			return orderedDataCollectionStore.hasChanged();
		}
		
		public override void  resetChangeInfo()
		{
			orderedDataCollectionStore.resetChangeInfo();
		}

		/// <summary>
		/// The sparse store ignores this flag, and isNull returns false for every position.
		/// </summary>
		public override void  setNull(int identifierPosition, bool isNull)
		{
			orderedDataCollectionStore.setNull(identifierPosition, isNull);
		}
		
		public override bool isNull(int identifierPosition)
		{
			return orderedDataCollectionStore.isNull(identifierPosition);
		}

		public override sbyte queryShape(int identifierPosition)
		{
			return orderedDataCollectionStore.queryShape(identifierPosition);
		}
		
		public override void setString(int identifierPosition, System.String stringValue)
		{
			if (stringValue == null)
				stringValue = new System.Text.StringBuilder().ToString(); // try to match the existing behaviour for a NULL string.
			orderedDataCollectionStore.setString(identifierPosition, stringValue);
		}
		
		public override System.String getString(int identifierPosition)
		{
			return orderedDataCollectionStore.getString(identifierPosition);
		}
		
		public override void  setByte(int identifierPosition, sbyte byteValue)
		{
			orderedDataCollectionStore.setByte(identifierPosition, byteValue);
		}
		
		public override sbyte getByte(int identifierPosition)
		{
			return orderedDataCollectionStore.getByte(identifierPosition);
		}
		
		public override void  setShort(int identifierPosition, short shortValue)
		{
			orderedDataCollectionStore.setShort(identifierPosition, shortValue);
		}
		
		public override short getShort(int identifierPosition)
		{
			return orderedDataCollectionStore.getShort(identifierPosition);
		}
		
		public override void  setInteger(int identifierPosition, int integerValue)
		{
			orderedDataCollectionStore.setInteger(identifierPosition, integerValue);
		}
		
		public override int getInteger(int identifierPosition)
		{
			return orderedDataCollectionStore.getInteger(identifierPosition);
		}
		
		public override void  setLong(int identifierPosition, long longValue)
		{
			orderedDataCollectionStore.setLong(identifierPosition, longValue);
		}
		
		public override long getLong(int identifierPosition)
		{
			return orderedDataCollectionStore.getLong(identifierPosition);
		}
		
		public override void  setBoolean(int identifierPosition, bool booleanValue)
		{
			orderedDataCollectionStore.setBoolean(identifierPosition, booleanValue);
		}
		
		public override bool getBoolean(int identifierPosition)
		{
			return orderedDataCollectionStore.getBoolean(identifierPosition);
		}
		
		public override void  setFloat(int identifierPosition, float floatValue)
		{
			orderedDataCollectionStore.setFloat(identifierPosition, floatValue);
		}
		
		public override float getFloat(int identifierPosition)
		{
			return orderedDataCollectionStore.getFloat(identifierPosition);
		}
		
		public override void  setDouble(int identifierPosition, double doubleValue)
		{
			orderedDataCollectionStore.setDouble(identifierPosition, doubleValue);
		}
		
		public override double getDouble(int identifierPosition)
		{
			return orderedDataCollectionStore.getDouble(identifierPosition);
		}
		
		public override IOrderedDataCollection copy()
		{
			// The new collection gets its own empty store but shares the same shape object, so
			// later shape definitions are seen by both.
			IOrderedDataCollection retVal = new OrderedDataCollection(orderedDataCollectionStore.OrderedDataCollectionShape);
			return copy(retVal, orderedDataCollectionStore);
		}
		
		public override System.String toString(int identifierPosition)
		{
			// Passes the store so the base helper reads the value from the same arrays the typed
			// getters use.
			return toString(identifierPosition, orderedDataCollectionStore);
		}
		
		public override void  fromString(int identifierPosition, System.String stringValue)
		{
			fromString(identifierPosition, stringValue, orderedDataCollectionStore);
		}
	}
}
