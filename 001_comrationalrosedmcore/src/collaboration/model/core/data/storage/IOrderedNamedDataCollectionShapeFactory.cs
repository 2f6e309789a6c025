/*
 * Creates named shapes, either with no argument or starting from an existing named shape.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedNamedDataCollectionShapeFactory
	{
		// Methods
		IOrderedNamedDataCollectionShape createOrderedNamedDataCollectionShape();
		IOrderedNamedDataCollectionShape createOrderedNamedDataCollectionShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape);
	}
}
