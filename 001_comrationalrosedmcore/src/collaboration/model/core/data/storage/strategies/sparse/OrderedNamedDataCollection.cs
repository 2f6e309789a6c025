/*
 * Adds name-based access to the sparse ordered collection. Each named overload resolves the name
 * to a position through the named shape and then calls the integer overload, so values and change
 * bits still live in the single base store. With the sparse named shape, an unknown name throws
 * DataStorageInvalidPositionNameException from that lookup before any value is touched. The
 * enumeration methods walk either the shape's names or the positions in index order and pass
 * strings to caller-supplied consumers.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse
{
	/// <since>  2001.05.04
	/// </since>
	/// <see cref="IOrderedNamedDataCollection"/>
	/// 
	public class OrderedNamedDataCollection:OrderedDataCollection, IOrderedNamedDataCollection
	{
		/// <summary>
		/// Kept alongside the base's unnamed shape because name lookup and copying need the named
		/// interface.
		/// </summary>
		internal IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape;
		
		/// <summary>
		/// The same shape object is given to the base, so the store's size and the name map
		/// describe one layout.
		/// </summary>
		public OrderedNamedDataCollection(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape):base(orderedNamedDataCollectionShape)
		{
			this.orderedNamedDataCollectionShape = orderedNamedDataCollectionShape;
		}
		
		/// <summary>
		/// The copy is a named collection too, so it can still be reached by name.
		/// </summary>
		public override IOrderedDataCollection copy()
		{
			// The copy shares this shape instance and gets its own store, which the base helper
			// fills from this store.
			return copy(new OrderedNamedDataCollection(orderedNamedDataCollectionShape), orderedDataCollectionStore);
		}
		
		public virtual bool hasValueChanged(System.String identifierPositionName)
		{
			return hasValueChanged(getPosition(identifierPositionName));
		}
		
		public virtual void  setNull(System.String identifierPositionName, bool isNull)
		{
			setNull(getPosition(identifierPositionName), isNull);
		}
		
		public virtual bool isNull(System.String identifierPositionName)
		{
			return isNull(getPosition(identifierPositionName));
		}
		
		public virtual void  setString(System.String identifierPositionName, System.String stringValue)
		{
			setString(getPosition(identifierPositionName), stringValue);
		}
		
		public virtual System.String getString(System.String identifierPositionName)
		{
			// Unlike the positional getter, a slot never written or set to null reads back as an
			// empty string here. The name is resolved twice when the slot holds a value.
			if (getString(getPosition(identifierPositionName)) == null)
			{
				return System.String.Empty;
			}
			else
			{
				return getString(getPosition(identifierPositionName));
			}
		}
		
		public virtual void  setByte(System.String identifierPositionName, sbyte byteValue)
		{
			setByte(getPosition(identifierPositionName), byteValue);
		}
		
		public virtual sbyte getByte(System.String identifierPositionName)
		{
			return getByte(getPosition(identifierPositionName));
		}
		
		public virtual void  setShort(System.String identifierPositionName, short shortValue)
		{
			setShort(getPosition(identifierPositionName), shortValue);
		}
		
		public virtual short getShort(System.String identifierPositionName)
		{
			return getShort(getPosition(identifierPositionName));
		}
		
		public virtual void  setInteger(System.String identifierPositionName, int integerValue)
		{
			setInteger(getPosition(identifierPositionName), integerValue);
		}
		
		public virtual int getInteger(System.String identifierPositionName)
		{
			return getInteger(getPosition(identifierPositionName));
		}
		
		public virtual void  setLong(System.String identifierPositionName, long longValue)
		{
			setLong(getPosition(identifierPositionName), longValue);
		}
		
		public virtual long getLong(System.String identifierPositionName)
		{
			return getLong(getPosition(identifierPositionName));
		}
		
		public virtual void  setBoolean(System.String identifierPositionName, bool booleanValue)
		{
			setBoolean(getPosition(identifierPositionName), booleanValue);
		}
		
		public virtual bool getBoolean(System.String identifierPositionName)
		{
			return getBoolean(getPosition(identifierPositionName));
		}
		
		public virtual void  setFloat(System.String identifierPositionName, float floatValue)
		{
			setFloat(getPosition(identifierPositionName), floatValue);
		}
		
		public virtual float getFloat(System.String identifierPositionName)
		{
			return getFloat(getPosition(identifierPositionName));
		}
		
		public virtual void  setDouble(System.String identifierPositionName, double doubleValue)
		{
			setDouble(getPosition(identifierPositionName), doubleValue);
		}
		
		public virtual double getDouble(System.String identifierPositionName)
		{
			return getDouble(getPosition(identifierPositionName));
		}
		
		public virtual System.String toString(System.String identifierPositionName)
		{
			return toString(getPosition(identifierPositionName));
		}
		
		public virtual void  fromString(System.String identifierPositionName, System.String value_Renamed)
		{
			fromString(getPosition(identifierPositionName), value_Renamed);
		}
		
		public virtual sbyte queryShape(System.String identifierPositionName)
		{
			return queryShape(getPosition(identifierPositionName));
		}
		
		public virtual int getPosition(System.String identifierPositionName)
		{
			// Delegates to the shape's name map; the collection holds no names itself.
			return orderedNamedDataCollectionShape.getPosition(identifierPositionName);
		}
		
		public virtual void  enumeratePositionNames(IStringConsumer stringConsumer)
		{
			orderedNamedDataCollectionShape.enumeratePositionNames(stringConsumer);
		}
		
		public virtual void  enumerateValues(IStringConsumer stringConsumer)
		{
			// Walks positions 0 to size minus one in order, including positions with no name bound
			// to them.
			for (int i = 0; i < ShapeSurfaceSize; i++)
				stringConsumer.consumeString(toString(i));
		}
		
		public virtual void  enumeratePositionValuePairs(IStringPairConsumer stringPairConsumer)
		{
			// Pairs each name with its value text, in the order the shape enumerates its names.
			enumeratePositionNames(new AnonymousClassIStringConsumer(stringPairConsumer, this));
		}
		/// <summary>
		/// Adapter that turns each name from the shape's enumeration into a name/value pair for the
		/// caller's consumer.
		/// </summary>
		private class AnonymousClassIStringConsumer : IStringConsumer
		{
			private IStringPairConsumer stringPairConsumer;
			private OrderedNamedDataCollection enclosingInstance;
			private void  InitBlock(IStringPairConsumer stringPairConsumer, OrderedNamedDataCollection enclosingInstance)
			{
				this.stringPairConsumer = stringPairConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			public OrderedNamedDataCollection Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIStringConsumer(IStringPairConsumer stringPairConsumer, OrderedNamedDataCollection enclosingInstance)
			{
				InitBlock(stringPairConsumer, enclosingInstance);
			}
			public virtual void  consumeString(System.String strPositionName)
			{
				// The value is looked up by name, so each name is resolved to its position again
				// here.
				stringPairConsumer.consumeStringPair(strPositionName, Enclosing_Instance.toString(strPositionName));
			}
		}
	}
}
