/*
 * A typed, nullable collection of values addressed by integer position. It can copy itself,
 * convert a position's value to and from a string, compare its contents with another collection,
 * and report changes per position or overall; resetChangeInfo clears that change state.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedDataCollection : ITypedStorageAccess, ITypedStorageNullable, ITypedStorageIntrospection, IOrderedDataCollectionShapeIntrospection
	{
		// Methods
		IOrderedDataCollection copy();
		string toString(int identifierPosition);
		void fromString(int identitierPosition, string value_Renamed);
		bool hasSameContentsAs(IOrderedDataCollection orderedDataCollection);
		bool hasValueChanged(int identifierPosition);
		bool hasChanged();
		void resetChangeInfo();
	}
}
