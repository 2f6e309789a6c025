/*
 * Lets a position be defined by name and builds a combined named shape either from another named
 * shape or from a void shape.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedNamedDataCollectionShapeDesigner : IOrderedDataCollectionShapeDesigner
	{
		// Methods
		void defineShape(string identifierPositionName, sbyte dataTypeIdentifier);
		IOrderedNamedDataCollectionShape getCombinedShape(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape);
		IOrderedNamedDataCollectionShape getCombinedShape(IOrderedNamedDataCollectionVoidShape orderedNamedDataCollectionVoidShape);
	}
}
