/*
 * Write side of a shape: sets ShapeSurfaceSize and assigns an sbyte data type identifier to each
 * integer position.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedDataCollectionShapeDesigner
	{
		// Properties
		int ShapeSurfaceSize
		{set;}

		// Methods
		void defineShape(int identifierPosition, sbyte dataTypeIdentifier);
	}
}
