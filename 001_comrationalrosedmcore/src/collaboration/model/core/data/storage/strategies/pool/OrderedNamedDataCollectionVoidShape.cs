/*
 * A shape that takes no definitions: every defineShape overload and the size setter throw
 * DataStorageShapeFullException. It acts as the empty side in a combination, where combining it
 * with a named shape yields a fresh copy of that shape. Its parameterless constructor sets up only
 * the name map.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class OrderedNamedDataCollectionVoidShape:OrderedNamedDataCollectionShape, IOrderedNamedDataCollectionVoidShape, IOrderedNamedDataCollectionShape, IOrderedDataCollectionShape, ITypedStorageDataPoolSupport, IOrderedNamedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeIntrospection, IOrderedNamedDataCollectionShapeDesigner, IOrderedDataCollectionShapeDesigner
	{

		public OrderedNamedDataCollectionVoidShape()
		{
		}
		
		public override void  defineShape(string identifierPositionName, sbyte dataTypeIdentifier)
		{
			throw new DataStorageShapeFullException();
		}
		
		public override void  defineShape(int identifierPosition, sbyte dataTypeIdentifier)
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
			// The result is a new shape built from the argument's names and types, so later
			// changes to it do not alter the argument.
			return new OrderedNamedDataCollectionShape(orderedNamedDataCollectionShape);
		}
	}
}
