/*
 * Gives a typed, position-addressed record that hands every read, write, change query and shape
 * query to one OrderedDataCollectionStore built from the shape passed to the constructor. The
 * store owns the storage slots and the change bits, and this class adds only string handling and
 * copying. Strings are made non-null here before they reach the store. toString, fromString and
 * copy pass the store to inherited helpers, which do the conversion and the value transfer. The
 * shape must have a type on every position before construction, because the store claims a slot
 * per position at once.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class OrderedDataCollection:AbstractOrderedDataCollection
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so all calls on this instance reach
		/// the same slots and the same change bits.
		/// </summary>
		internal IOrderedDataCollectionStore orderedDataCollectionStore;

		public override int ShapeSurfaceSize
		{
			get
			{
				return orderedDataCollectionStore.ShapeSurfaceSize;
			}
		}
		
		public OrderedDataCollection(IOrderedDataCollectionShape orderedDataCollectionShape)
		{
			// Building the store claims one slot per shape position from the shared typed pools.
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
		
		public override void  setString(int identifierPosition, string stringValue)
		{
			// Because null becomes "" here, a stored string never becomes null through this class.
			// A fresh string slot holds null, so the first write of either null or "" still counts
			// as a change.
			if (stringValue == null)
				stringValue = new System.Text.StringBuilder("").ToString(); // to safeguard against NP Exceptions
			orderedDataCollectionStore.setString(identifierPosition, stringValue);
		}
		
		public override string getString(int identifierPosition)
		{
			return orderedDataCollectionStore.getString(identifierPosition);
		}
		
		public override void setByte(int identifierPosition, sbyte byteValue)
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
			// The clone gets its own store on the same shape object, and therefore its own slots
			// in the shared pools. The inherited copy then fills it from this store.
			IOrderedDataCollection orderedDataCollectionClone = new OrderedDataCollection(orderedDataCollectionStore.OrderedDataCollectionShape);
			return copy(orderedDataCollectionClone, orderedDataCollectionStore);
		}
		
		public override string toString(int identifierPosition)
		{
			// Conversion to text is left to the inherited helper, which reads the position through
			// this store.
			return base.toString(identifierPosition, orderedDataCollectionStore);
		}
		
		public override void  fromString(int identifierPosition, string stringValue)
		{
			base.fromString(identifierPosition, stringValue, orderedDataCollectionStore);
		}
	}
}
