/*
 * Hands out an int storage index through requestIndice and takes it back through releaseIndice.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface ITypedStorageAllocation
	{
		// Methods
		int requestIndice();
		void releaseIndice(int storageIndice);
	}
}
