/*
 * Subtype of DataStorageException that adds no message, data or behaviour.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public class DataStorageShapeMismatchException:DataStorageException
	{
		public DataStorageShapeMismatchException()
		{
		}
	}
}
