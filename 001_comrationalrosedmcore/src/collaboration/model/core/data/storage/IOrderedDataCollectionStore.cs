/*
 * A typed, nullable store addressed by position. It exposes its shape and the same change tracking
 * as IOrderedDataCollection, but has no copy or string conversion.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedDataCollectionStore : ITypedStorageAccess, ITypedStorageNullable, ITypedStorageIntrospection, IOrderedDataCollectionShapeIntrospection
	{
		// Properties
		IOrderedDataCollectionShape OrderedDataCollectionShape {get;}

		// Methods
		bool hasValueChanged(int identifierPosition);
		bool hasChanged();
		void resetChangeInfo();
	}
}
