/*
 * Static creators that return the sparse named shapes behind their interfaces: an empty void
 * shape, a new shape with a fixed slot count, or a shape rebuilt from another shape's names.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	
	public class OrderedNamedDataCollectionShapeFactory
	{
		public static IOrderedNamedDataCollectionVoidShape createOrderedNamedDataCollectionVoidShape()
		{
			return new strategies.sparse.OrderedNamedDataCollectionVoidShape();
		}
		
		public static IOrderedNamedDataCollectionShape createOrderedNamedDataCollectionShape(int shapeSurfaceSize)
		{
            strategies.sparse.OrderedNamedDataCollectionShape retVal = new strategies.sparse.OrderedNamedDataCollectionShape();
			// Sizing allocates the type table and the defined-slot flags that name definitions
			// rely on.
			retVal.ShapeSurfaceSize = shapeSurfaceSize;
			return retVal;
		}
		
		public static IOrderedNamedDataCollectionShape createOrderedNamedDataCollectionShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			return new strategies.sparse.OrderedNamedDataCollectionShape(orderedNamedDataCollectionShape);
		}
	}
}
