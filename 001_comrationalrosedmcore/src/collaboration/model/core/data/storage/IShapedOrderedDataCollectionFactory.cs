/*
 * Exposes one shape and creates ordered data collections that follow it.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IShapedOrderedDataCollectionFactory
	{
		// Properties
		IOrderedDataCollectionShape OrderedDataCollectionShape {get;}

		// Methods
		IOrderedDataCollection createShapedOrderedDataCollection();
	}
}
