/*
 * A named shape with no slots whose overrides of both defineShape forms and of the size setter
 * throw DataStorageShapeFullException. Combining it with another named shape returns a fresh shape
 * rebuilt from that shape's names, so it serves as an empty starting point.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse
{
	/// <since>  2001.05.04
	/// </since>
	/// <see cref="IOrderedNamedDataCollectionVoidShape"/>
	/// 
	public class OrderedNamedDataCollectionVoidShape:OrderedNamedDataCollectionShape, IOrderedNamedDataCollectionVoidShape, IOrderedNamedDataCollectionShape, ITypedStorageDataPoolSupport
	{
		public OrderedNamedDataCollectionVoidShape()
		{
		}
		
		override public void  defineShape(System.String identifierPositionName, sbyte dataTypeIdentifier)
		{
			throw new DataStorageShapeFullException();
		}
		override public void  defineShape(int identifierPosition, sbyte dataTypeIdentifier)
		{
			throw new DataStorageShapeFullException();
		}
		public override int ShapeSurfaceSize
		{
			set
			{
				throw new DataStorageShapeFullException();
			}
		}
		public override IOrderedNamedDataCollectionShape getCombinedShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			// Rebuilt from names, so positions follow the other shape's name enumeration order.
			return new OrderedNamedDataCollectionShape(orderedNamedDataCollectionShape);
		}
	}
}
