/*
 * Returns the IDataPool for a given identifier position.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface ITypedStorageDataPoolSupport
	{
		// Methods
		IDataPool getDataPool(int identifierPosition);
	}
}
