/*
 * Read side of a shape: ShapeSurfaceSize and the sbyte data type code at a position.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedDataCollectionShapeIntrospection
	{
		// Properties
		int ShapeSurfaceSize
		{get;}

		// Methods
		sbyte queryShape(int identifierPosition);
	}
}
