/*
 * Extends the positional shape with names: a map sends each name to a position, and a mask records
 * which positions already have a type. A new name takes the first position without a type, and a
 * repeated name is redefined in place. The surface size must be set before any name is defined,
 * because the mask and the type array are created only by the ShapeSurfaceSize setter; the
 * parameterless constructor leaves both unset. Shapes are copied or combined by enumerating the
 * source's names and defining each one again, with the source's type, on the target shape.
 */
using System;
using System.Collections;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class OrderedNamedDataCollectionShape:OrderedDataCollectionShape, IOrderedNamedDataCollectionShape, IOrderedDataCollectionShape, ITypedStorageDataPoolSupport, IOrderedNamedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeIntrospection, IOrderedNamedDataCollectionShapeDesigner, IOrderedDataCollectionShapeDesigner
	{
		/// <summary>
		/// Maps each position name to its position; the setters keep no record of it, so resizing
		/// does not touch it.
		/// </summary>
		private StringIntegerMap namePositionMap;
		/// <summary>
		/// true at a position once defineShape has assigned it a type; findEmptyPosition uses it to
		/// place new names.
		/// </summary>
		private bool[] validTypeMaskArray;
		
		private void  InitBlock()
		{
			// The map gets a reference to this shape so that it can reach it later.
			namePositionMap = new StringIntegerMap(this);
		}
		
		public OrderedNamedDataCollectionShape()
		{
			InitBlock();
		}
		
		public OrderedNamedDataCollectionShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			InitBlock();
			// Copies the names and types of the given shape, but positions are handed out again in
			// the order the names come, so a name's position may differ from its position in the
			// source.
			defineShape(orderedNamedDataCollectionShape);
		}
		
		public virtual void  defineShape(string identifierPositionName, sbyte dataTypeIdentifier)
		{
			// Redefining a known name keeps its position and replaces only its type pool.
			if (namePositionMap.containsKey(identifierPositionName))
			{
				defineShape(namePositionMap.get_Renamed(identifierPositionName), dataTypeIdentifier);
			}
			else
			{
				// Example: with size 3 and positions 0 and 2 taken, the new name goes to position
				// 1; once all 3 are taken the result is -1 and the exception follows.
				int iEmptyPosition = findEmptyPosition();
				if (iEmptyPosition < 0)
					throw new DataStorageShapeFullException();
				// The name is mapped before the type is set; the positional overload then marks
				// the position as taken.
				namePositionMap.put(identifierPositionName, iEmptyPosition);
				defineShape(iEmptyPosition, dataTypeIdentifier);
			}
		}
		
		public override void  defineShape(int identifierPosition, sbyte dataTypeIdentifier)
		{
			base.defineShape(identifierPosition, dataTypeIdentifier);
			// Every typed definition, by name or by position, marks the position, so
			// findEmptyPosition skips it.
			validTypeMaskArray[identifierPosition] = true;
		}

		private void  defineShape(sbyte[] dataTypeIdentifierArray)
		{
			// Resizing first clears the types and the mask, then position i receives type i.
			ShapeSurfaceSize = dataTypeIdentifierArray.Length;
			for (int i = 0; i < dataTypeIdentifierArray.Length; i++)
				defineShape(i, dataTypeIdentifierArray[i]);
		}
		
		
		private void  defineShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			// Sets the size from the source and starts with no positions taken, before any names
			// are defined.
			ShapeSurfaceSize = orderedNamedDataCollectionShape.ShapeSurfaceSize;
			IOrderedNamedDataCollectionShape thisShape = this;
			
			// The consumer defines each source name on this shape with the source's type, so the
			// total of names must fit within the source's size.
			orderedNamedDataCollectionShape.enumeratePositionNames(new AnonymousClassIStringConsumer(thisShape, orderedNamedDataCollectionShape, this));
		}
		

		private int findEmptyPosition()
		{
			// Scans from 0 upward and returns the lowest position that has no type yet.
			for (int i = 0; i < ShapeSurfaceSize; i++)
				if (!validTypeMaskArray[i])
					return i;
			return - 1;
		}
		

		public new virtual int ShapeSurfaceSize
		{
			get
			{
				return base.ShapeSurfaceSize;
			}
			
			set
			{
				// Resets the type array and the mask together, so every earlier definition is
				// dropped and every position counts as empty again.
				base.ShapeSurfaceSize = value;
				validTypeMaskArray = new bool[value];
			}
			
		}
		
		
		
		public virtual sbyte queryShape(string identifierPositionName)
		{
			return queryShape(getPosition(identifierPositionName));
		}
		
		public virtual int getPosition(string identifierPositionName)
		{
			// Throws DataStorageInvalidPositionNameException for an unknown name.
			return namePositionMap.get_Renamed(identifierPositionName);
		}
		
		public virtual void  enumeratePositionNames(IStringConsumer stringConsumer)
		{
			// Passes each key to the consumer as a string, in the order the map's key enumeration
			// gives them.
			System.Collections.IEnumerator names = namePositionMap.keys();
			while (names.MoveNext())
				stringConsumer.consumeString((System.String) (System.Object) names.Current);
		}
		
		
		public virtual IOrderedNamedDataCollectionShape getCombinedShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			// The result has room for the positions of both shapes: 3 plus 2 gives 5.
			IOrderedNamedDataCollectionShape resultShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(ShapeSurfaceSize + orderedNamedDataCollectionShape.ShapeSurfaceSize);
			IOrderedNamedDataCollectionShape thisShape = this;
			
			// The argument's names are defined first, then this shape's names. With this class's
			// defineShape, a name present in both is found the second time and redefined in place
			// with this shape's type.
			orderedNamedDataCollectionShape.enumeratePositionNames(new AnonymousClassIStringConsumer1(resultShape, orderedNamedDataCollectionShape, this));
			thisShape.enumeratePositionNames(new AnonymousClassIStringConsumer2(resultShape, thisShape, this));
			return resultShape;
		}
		
		public virtual IOrderedNamedDataCollectionShape getCombinedShape(IOrderedNamedDataCollectionVoidShape orderedNamedDataCollectionVoidShape)
		{
			// Combining with the void shape yields a copy of this shape, with names and types.
			return new OrderedNamedDataCollectionShape((IOrderedNamedDataCollectionShape) this);
		}

		private class AnonymousClassIStringConsumer:IStringConsumer
		{
			public AnonymousClassIStringConsumer(IOrderedNamedDataCollectionShape thisShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(thisShape, orderedNamedDataCollectionShape, enclosingInstance);
			}
			private void  InitBlock(IOrderedNamedDataCollectionShape thisShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.thisShape = thisShape;
				this.orderedNamedDataCollectionShape = orderedNamedDataCollectionShape;
				this.enclosingInstance = enclosingInstance;
			}
			private IOrderedNamedDataCollectionShape thisShape;
			private IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape;
			private OrderedNamedDataCollectionShape enclosingInstance;
			public OrderedNamedDataCollectionShape Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Copies one name and its type from the source shape to the shape being built in
			/// defineShape.
			/// </summary>
			public virtual void  consumeString(string strName)
			{
				((IOrderedNamedDataCollectionShapeDesigner) thisShape).defineShape(strName, ((IOrderedNamedDataCollectionShapeIntrospection) orderedNamedDataCollectionShape).queryShape(strName));
			}
		}
		private class AnonymousClassIStringConsumer1:IStringConsumer
		{
			public AnonymousClassIStringConsumer1(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(resultShape, orderedNamedDataCollectionShape, enclosingInstance);
			}
			private void  InitBlock(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.resultShape = resultShape;
				this.orderedNamedDataCollectionShape = orderedNamedDataCollectionShape;
				this.enclosingInstance = enclosingInstance;
			}
			private IOrderedNamedDataCollectionShape resultShape;
			private IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape;
			private OrderedNamedDataCollectionShape enclosingInstance;
			public OrderedNamedDataCollectionShape Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Defines one of the argument's names, with the argument's type, on the combined
			/// shape.
			/// </summary>
			public virtual void  consumeString(string strName)
			{
				((IOrderedNamedDataCollectionShapeDesigner) resultShape).defineShape(strName, ((IOrderedNamedDataCollectionShapeIntrospection) orderedNamedDataCollectionShape).queryShape(strName));
			}
		}
		private class AnonymousClassIStringConsumer2:IStringConsumer
		{
			public AnonymousClassIStringConsumer2(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape thisShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(resultShape, thisShape, enclosingInstance);
			}
			private void  InitBlock(IOrderedNamedDataCollectionShape resultShape, IOrderedNamedDataCollectionShape thisShape, OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.resultShape = resultShape;
				this.thisShape = thisShape;
				this.enclosingInstance = enclosingInstance;
			}
			private IOrderedNamedDataCollectionShape resultShape;
			private IOrderedNamedDataCollectionShape thisShape;
			private OrderedNamedDataCollectionShape enclosingInstance;
			public OrderedNamedDataCollectionShape Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Defines one of this shape's names, with this shape's type, on the combined shape.
			/// </summary>
			public virtual void  consumeString(string strName)
			{
				((IOrderedNamedDataCollectionShapeDesigner) resultShape).defineShape(strName, ((IOrderedNamedDataCollectionShapeIntrospection) thisShape).queryShape(strName));
			}
		}

		internal class StringIntegerMap:AbstractHashMap
		{
			public StringIntegerMap(OrderedNamedDataCollectionShape enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(OrderedNamedDataCollectionShape enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private OrderedNamedDataCollectionShape enclosingInstance;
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

			/// <summary>
			/// A lookup that yields null makes the unboxing cast throw NullReferenceException,
			/// which is turned into DataStorageInvalidPositionNameException.
			/// </summary>
			public virtual int get_Renamed(string strName)
			{
				try
				{
                    return (int) hashtable[strName];
				}
				catch (NullReferenceException)
				{
					throw new DataStorageInvalidPositionNameException();
				}
			}
			public virtual void  put(string strName, int iPosition)
			{
				// Putting an existing name again remaps it; the position is boxed into the table.
				SupportClass.PutElement(hashtable, strName, iPosition);
			}
			public virtual bool containsKey(string strName)
			{
				return hashtable.ContainsKey(strName);
			}
			public virtual bool contains(int iPosition)
			{
				// The positions are the stored values; the keys are the names.
				return hashtable.ContainsValue(iPosition);
			}
		}
	}
}
