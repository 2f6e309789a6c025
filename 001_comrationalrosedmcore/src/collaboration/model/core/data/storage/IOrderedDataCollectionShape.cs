/*
 * Combines the read and write views of a shape, with both size accessors, and returns an IDataPool
 * for each position.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedDataCollectionShape : IOrderedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeDesigner, ITypedStorageDataPoolSupport
	{
		// Properties
		int ShapeSurfaceSize
		{set;get;}
	}
}
