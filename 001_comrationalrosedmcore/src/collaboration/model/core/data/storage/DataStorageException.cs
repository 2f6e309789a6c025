/*
 * Base exception for the storage failures declared alongside it; carries no message.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public class DataStorageException:System.SystemException
	{
		public DataStorageException()
		{
		}
	}
}
