/*
 * Adds access by position name to OrderedDataCollection: each by-name method asks the named shape
 * for the position and then calls the positional overload. Values therefore live in the inherited
 * store, and change tracking, null handling and text conversion stay positional. The enumerate
 * methods walk names through the shape, values by position index, or name and text pairs through a
 * small adapter. The same shape object is held twice, here as the named interface and in the base
 * store as the plain interface.
 */
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class OrderedNamedDataCollection:OrderedDataCollection, IOrderedNamedDataCollection, IOrderedDataCollection, ITypedNamedStorageAccess, ITypedStorageAccess, ITypedNamedStorageNullable, ITypedStorageNullable, ITypedNamedStorageIntrospection, ITypedStorageIntrospection, IOrderedNamedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeIntrospection
	{
		/// <summary>
		/// The same object that the base constructor gave to the store, held again through the
		/// named interface so that getPosition and name enumeration can reach it.
		/// </summary>
		internal IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape;
        
		public OrderedNamedDataCollection(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape):base(orderedNamedDataCollectionShape)
		{
			this.orderedNamedDataCollectionShape = orderedNamedDataCollectionShape;
		}
		
		/// <summary>
		/// The copy is a named collection too, so it can still be reached by name.
		/// </summary>
		public override IOrderedDataCollection copy()
		{
			return copy(new OrderedNamedDataCollection(orderedNamedDataCollectionShape), orderedDataCollectionStore);
		}
		public virtual bool hasValueChanged(string identifierPositionName)
		{
			// An unknown name fails in the shape lookup before any value access takes place.
			return hasValueChanged(getPosition(identifierPositionName));
		}
		public virtual void  setNull(string identifierPositionName, bool isNull)
		{
			setNull(getPosition(identifierPositionName), isNull);
		}
		public virtual bool isNull(string identifierPositionName)
		{
			return isNull(getPosition(identifierPositionName));
		}
		public virtual void  setString(string identifierPositionName, string stringValue)
		{
			setString(getPosition(identifierPositionName), stringValue);
		}
		public virtual string getString(string identifierPositionName)
		{
			// Looks up the position and the stored string twice; a string slot never written
			// through setString holds null, and this returns "" for it.
			if ((getString(getPosition(identifierPositionName)) == null))
				return ""; // hack
			else
				return getString(getPosition(identifierPositionName));
		}
		public virtual void  setByte(string identifierPositionName, sbyte byteValue)
		{
			setByte(getPosition(identifierPositionName), byteValue);
		}
		public virtual sbyte getByte(string identifierPositionName)
		{
			return getByte(getPosition(identifierPositionName));
		}
		public virtual void  setShort(string identifierPositionName, short shortValue)
		{
			setShort(getPosition(identifierPositionName), shortValue);
		}
		public virtual short getShort(string identifierPositionName)
		{
			return getShort(getPosition(identifierPositionName));
		}
		public virtual void  setInteger(string identifierPositionName, int integerValue)
		{
			setInteger(getPosition(identifierPositionName), integerValue);
		}
		public virtual int getInteger(string identifierPositionName)
		{
			return getInteger(getPosition(identifierPositionName));
		}
		public virtual void  setLong(string identifierPositionName, long longValue)
		{
			setLong(getPosition(identifierPositionName), longValue);
		}
		public virtual long getLong(string identifierPositionName)
		{
			return getLong(getPosition(identifierPositionName));
		}
		public virtual void  setBoolean(string identifierPositionName, bool booleanValue)
		{
			setBoolean(getPosition(identifierPositionName), booleanValue);
		}
		public virtual bool getBoolean(string identifierPositionName)
		{
			return getBoolean(getPosition(identifierPositionName));
		}
		public virtual void  setFloat(string identifierPositionName, float floatValue)
		{
			setFloat(getPosition(identifierPositionName), floatValue);
		}
		public virtual float getFloat(string identifierPositionName)
		{
			return getFloat(getPosition(identifierPositionName));
		}
		public virtual void  setDouble(string identifierPositionName, double doubleValue)
		{
			setDouble(getPosition(identifierPositionName), doubleValue);
		}
		public virtual double getDouble(string identifierPositionName)
		{
			return getDouble(getPosition(identifierPositionName));
		}
		public virtual string toString(string identifierPositionName)
		{
			return toString(getPosition(identifierPositionName));
		}
		public virtual void  fromString(string identifierPositionName, string value_Renamed)
		{
			fromString(getPosition(identifierPositionName), value_Renamed);
		}
		public virtual sbyte queryShape(string identifierPositionName)
		{
			return queryShape(getPosition(identifierPositionName));
		}
		public virtual int getPosition(string identifierPositionName)
		{
			// The shape's map throws DataStorageInvalidPositionNameException for a name it does
			// not hold.
			return orderedNamedDataCollectionShape.getPosition(identifierPositionName);
		}
		public virtual void  enumeratePositionNames(IStringConsumer stringConsumer)
		{
			orderedNamedDataCollectionShape.enumeratePositionNames(stringConsumer);
		}
		public virtual void  enumerateValues(IStringConsumer stringConsumer)
		{
			// Goes by position index from 0 up to the surface size, so positions that have no name
			// are included as well.
			for (int i = 0; i < ShapeSurfaceSize; i++)
				stringConsumer.consumeString(this.toString(i));
		}
		public virtual void  enumeratePositionValuePairs(IStringPairConsumer stringPairConsumer)
		{
			// The adapter receives each name in the order the shape enumerates names, and forwards
			// that name with its value as text.
			enumeratePositionNames(new AnonymousClassIStringConsumer(stringPairConsumer, this));
		}
		private class AnonymousClassIStringConsumer:IStringConsumer
		{
			public AnonymousClassIStringConsumer(IStringPairConsumer stringPairConsumer, OrderedNamedDataCollection enclosingInstance)
			{
				InitBlock(stringPairConsumer, enclosingInstance);
			}
			private void  InitBlock(IStringPairConsumer stringPairConsumer, OrderedNamedDataCollection enclosingInstance)
			{
				this.stringPairConsumer = stringPairConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			private IStringPairConsumer stringPairConsumer;
			private OrderedNamedDataCollection enclosingInstance;
			public OrderedNamedDataCollection Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeString(string strPositionName)
			{
				// Turns one name into a (name, text) pair by calling the by-name toString on the
				// collection that created this adapter.
				stringPairConsumer.consumeStringPair(strPositionName, Enclosing_Instance.toString(strPositionName));
			}
		}
	}
}
