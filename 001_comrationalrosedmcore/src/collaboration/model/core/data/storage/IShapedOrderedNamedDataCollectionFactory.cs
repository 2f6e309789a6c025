/*
 * Named counterpart: holds a named shape and creates named collections that follow it.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IShapedOrderedNamedDataCollectionFactory
	{
		// Properties
		IOrderedNamedDataCollectionShape OrderedNamedDataCollectionShape {get;}

		// Methods
		IOrderedNamedDataCollection createShapedOrderedNamedDataCollection();
	}
}
