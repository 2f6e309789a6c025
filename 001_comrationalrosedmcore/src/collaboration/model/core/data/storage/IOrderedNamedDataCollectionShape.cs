namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	/// <summary>
	/// A shape whose positions can also be defined and found by name.
	/// </summary>
	public interface IOrderedNamedDataCollectionShape : IOrderedDataCollectionShape, IOrderedNamedDataCollectionShapeIntrospection, IOrderedNamedDataCollectionShapeDesigner, ITypedStorageDataPoolSupport
	{
		// Properties
		new int ShapeSurfaceSize
		{set;get;}
	}
}
