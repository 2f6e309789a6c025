/*
 * Pushes values to an IStringConsumer, and position–value pairs to an IStringPairConsumer, as
 * strings instead of returning a collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface ITypedNamedStorageIntrospection : ITypedStorageIntrospection, IOrderedNamedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeIntrospection
	{
		// Methods
		void enumerateValues(IStringConsumer stringConsumer);
		void enumeratePositionValuePairs(IStringPairConsumer stringPairConsumer);
	}
}
