/*
 * Extends the position-to-type table with a name-to-position map and a flag per position recording
 * which slots are defined. Defining by name reuses that name's slot or claims the lowest undefined
 * one, throwing DataStorageShapeFullException when none is left; defining by position marks that
 * slot as used. The copy constructor and getCombinedShape rebuild shapes by enumerating another
 * shape's names and defining each one again, so only named positions carry over, and they may land
 * at different indexes. The size must be set before names are defined, since the setter allocates
 * both the type table and the flag array.
 */
using System;
using System.Collections;
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse
{
	/// <since>  2001.05.04
	/// </since>
	/// <see cref="IOrderedNamedDataCollectionShape"/>
	/// 
	public class OrderedNamedDataCollectionShape:OrderedDataCollectionShape, IOrderedNamedDataCollectionShape, IOrderedNamedDataCollectionShapeIntrospection, IOrderedNamedDataCollectionShapeDesigner
	{
		/// <summary>
		/// Name-to-position map; unknown names are turned into a storage exception rather than a
		/// null.
		/// </summary>
		internal class StringIntegerMap : com.rational.rose.dm.util.collections.AbstractHashMap
		{
			private OrderedNamedDataCollectionShape enclosingInstance;
			public StringIntegerMap(OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void InitBlock(OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public override bool Empty
			{
				get
				{
					return hashtable.Count == 0;
				}
				
			}
			public OrderedNamedDataCollectionShape Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual int get_Renamed(System.String strName)
			{
				// When the lookup yields null for an unknown name, unboxing it to int throws
				// NullReferenceException, which is reported as
				// DataStorageInvalidPositionNameException.
				try
				{
					return (int) hashtable[strName];
				}
				catch (System.NullReferenceException)
				{
					throw new DataStorageInvalidPositionNameException();
				}
			}
			public virtual void  put(System.String strName, int iPosition)
			{
				SupportClass.PutElement(hashtable, strName, iPosition);
			}
			public virtual bool containsKey(System.String strName)
			{
				return hashtable.ContainsKey(strName);
			}
			public virtual bool contains(int iPosition)
			{
				return hashtable.ContainsValue(iPosition);
			}
		}
		virtual public int ShapeSurfaceSize
		{
			get
			{
				return base.ShapeSurfaceSize;
			}
			// Reallocates the type table and the defined-slot flags to the new size and leaves the
			// name map untouched, so names mapped earlier keep positions that are now marked
			// undefined.
			set
			{
				base.ShapeSurfaceSize = value;
				validTypeMaskArray = new bool[value];
			}
			
		}
		/// <summary>
		/// Holds each defined name and its position; created by InitBlock in both constructors.
		/// </summary>
		private OrderedNamedDataCollectionShape.StringIntegerMap namePositionMap;
		/// <summary>
		/// True where a position has been defined by name or index; findEmptyPosition hands out
		/// only false slots.
		/// </summary>
		private bool[] validTypeMaskArray;
		private void  InitBlock()
		{
			namePositionMap = new OrderedNamedDataCollectionShape.StringIntegerMap(this);
		}
		
		public OrderedNamedDataCollectionShape()
		{
			InitBlock();
		}
		
		public OrderedNamedDataCollectionShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			// The map must exist before defineShape adds names to it.
			InitBlock();
			// Names are placed in the order the source enumerates them, so a source with "a" at 3
			// and "b" at 0 may yield "a" at 0 in the copy. Positions defined only by index in the
			// source do not carry over.
			defineShape(orderedNamedDataCollectionShape);
		}
		
		public virtual void  defineShape(System.String identifierPositionName, sbyte dataTypeIdentifier)
		{
			// Example with size 3 and position 0 defined by index: "a" gets 1 and "b" gets 2; "a"
			// again keeps 1 and only its type changes; "c" throws ShapeFull. The throw comes
			// before put, so the map never holds a name without a slot.
			if (namePositionMap.containsKey(identifierPositionName))
				defineShape(namePositionMap.get_Renamed(identifierPositionName), dataTypeIdentifier);
			else
			{
				int position = findEmptyPosition();
				if (position < 0)
					throw new DataStorageShapeFullException();
				namePositionMap.put(identifierPositionName, position);
				defineShape(position, dataTypeIdentifier);
			}
		}
		
		public override void  defineShape(int identifierPosition, sbyte dataTypeIdentifier)
		{
			base.defineShape(identifierPosition, dataTypeIdentifier);
			// Marks the slot so a later name definition cannot claim it.
			validTypeMaskArray[identifierPosition] = true;
		}
		private void  defineShape(sbyte[] dataTypeIdentifierArray)
		{
			ShapeSurfaceSize = dataTypeIdentifierArray.Length;
			for (int i = 0; i < dataTypeIdentifierArray.Length; i++)
				defineShape(i, dataTypeIdentifierArray[i]);
		}
		private void  defineShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			ShapeSurfaceSize = orderedNamedDataCollectionShape.ShapeSurfaceSize;
            IOrderedNamedDataCollectionShape thisShape = this;
			orderedNamedDataCollectionShape.enumeratePositionNames(new AnonymousClassIStringConsumer(thisShape, orderedNamedDataCollectionShape, this));
		}
		
		private int findEmptyPosition()
		{
			// Returns the lowest undefined index, or -1 once every slot is taken or the size is
			// zero.
			for (int i = 0; i < ShapeSurfaceSize; i++)
			{
				if (!validTypeMaskArray[i])
					return i;
			}
			return - 1;
		}
		public virtual sbyte queryShape(System.String identifierPositionName)
		{
			return queryShape(getPosition(identifierPositionName));
		}
		public virtual int getPosition(System.String identifierPositionName)
		{
			return namePositionMap.get_Renamed(identifierPositionName);
		}
		public virtual void  enumeratePositionNames(IStringConsumer stringConsumer)
		{
			// Name order is the map's key order, not position order.
			System.Collections.IEnumerator elements = namePositionMap.keys();
            while (elements.MoveNext())
			{
				stringConsumer.consumeString((System.String) elements.Current);
			}
		}
		public virtual IOrderedNamedDataCollectionShape getCombinedShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			// The result has room for both shapes. Other's names are defined first, then this
			// shape's. For this {x, y} and other {y, z}, both of size 2: the result has size 4, y
			// and z take two slots, and x takes a third. The second y definition reuses y's slot
			// with this shape's type, and one slot stays undefined.
			IOrderedNamedDataCollectionShape retVal = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(ShapeSurfaceSize + orderedNamedDataCollectionShape.ShapeSurfaceSize);
            IOrderedNamedDataCollectionShape thisShape = this;
			orderedNamedDataCollectionShape.enumeratePositionNames(new AnonymousClassIStringConsumer1(retVal, orderedNamedDataCollectionShape, this));
			thisShape.enumeratePositionNames(new AnonymousClassIStringConsumer2(retVal, thisShape, this));
			return retVal;
		}
		
		public virtual IOrderedNamedDataCollectionShape getCombinedShape(IOrderedNamedDataCollectionVoidShape orderedNamedDataCollectionVoidShape)
		{
			// A void shape contributes nothing, so the result is a rebuilt copy of this shape.
			return new OrderedNamedDataCollectionShape((IOrderedNamedDataCollectionShape) this);
		}
		/// <summary>
		/// Defines one source name, with its type, in the shape being built by the copy
		/// constructor.
		/// </summary>
		private class AnonymousClassIStringConsumer : IStringConsumer
		{
			private IOrderedNamedDataCollectionShape thisShape;
			private IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape;
			private OrderedNamedDataCollectionShape enclosingInstance;
			private void  InitBlock(IOrderedNamedDataCollectionShape thisShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.thisShape = thisShape;
				this.orderedNamedDataCollectionShape = orderedNamedDataCollectionShape;
				this.enclosingInstance = enclosingInstance;
			}
			public OrderedNamedDataCollectionShape Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIStringConsumer(IOrderedNamedDataCollectionShape thisShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(thisShape, orderedNamedDataCollectionShape, enclosingInstance);
			}
			public virtual void  consumeString(System.String strName)
			{
				((IOrderedNamedDataCollectionShapeDesigner) thisShape).defineShape(strName, ((IOrderedNamedDataCollectionShapeIntrospection) orderedNamedDataCollectionShape).queryShape(strName));
			}
		}
		/// <summary>
		/// Copies one of the other shape's names and types into the combined result.
		/// </summary>
		private class AnonymousClassIStringConsumer1 : IStringConsumer
		{
			private IOrderedNamedDataCollectionShape resultShape;
			private IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape;
			private OrderedNamedDataCollectionShape enclosingInstance;
			private void  InitBlock(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.resultShape = resultShape;
				this.orderedNamedDataCollectionShape = orderedNamedDataCollectionShape;
				this.enclosingInstance = enclosingInstance;
			}
			public OrderedNamedDataCollectionShape Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIStringConsumer1(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(resultShape, orderedNamedDataCollectionShape, enclosingInstance);
			}
			public virtual void  consumeString(System.String strName)
			{
				((IOrderedNamedDataCollectionShapeDesigner) resultShape).defineShape(strName, ((IOrderedNamedDataCollectionShapeIntrospection) orderedNamedDataCollectionShape).queryShape(strName));
			}
		}
		/// <summary>
		/// Copies one of this shape's names and types into the combined result, overriding the type
		/// for names both shapes share.
		/// </summary>
		private class AnonymousClassIStringConsumer2 : IStringConsumer
		{
			private IOrderedNamedDataCollectionShape resultShape;
			private IOrderedNamedDataCollectionShape thisShape;
			private OrderedNamedDataCollectionShape enclosingInstance;
			private void  InitBlock(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape thisShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.resultShape = resultShape;
				this.thisShape = thisShape;
				this.enclosingInstance = enclosingInstance;
			}
			public OrderedNamedDataCollectionShape Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIStringConsumer2(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape thisShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(resultShape, thisShape, enclosingInstance);
			}
			public virtual void  consumeString(System.String strName)
			{
				((IOrderedNamedDataCollectionShapeDesigner) resultShape).defineShape(strName, ((IOrderedNamedDataCollectionShapeIntrospection) thisShape).queryShape(strName));
			}
		}
	}
}
