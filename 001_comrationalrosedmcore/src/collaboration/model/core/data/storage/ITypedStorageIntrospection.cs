namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	/// <summary>
	/// Typed storage that can report the data type of each of its positions.
	/// </summary>
	public interface ITypedStorageIntrospection : IOrderedDataCollectionShapeIntrospection
	{
	}
}
