/*
 * Adds addressing by position name alongside integer positions. String conversion and change
 * checks work by name, and the inherited named storage, nullability and introspection interfaces
 * also take names.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedNamedDataCollection : IOrderedDataCollection, ITypedNamedStorageAccess, ITypedStorageAccess, ITypedNamedStorageNullable, ITypedStorageNullable, ITypedNamedStorageIntrospection, ITypedStorageIntrospection, IOrderedNamedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeIntrospection
	{
		// Methods
		string toString(string identifierPositionName);
		void fromString(string identifierPositionName, string value_Renamed);
		bool hasValueChanged(string identifierPositionName);
	}
}
