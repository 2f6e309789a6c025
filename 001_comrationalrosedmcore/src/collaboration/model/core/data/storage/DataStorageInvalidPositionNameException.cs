/*
 * Thrown when a position name has no mapped position in a named shape.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public class DataStorageInvalidPositionNameException:DataStorageException
	{
		public DataStorageInvalidPositionNameException()
		{
		}
	}
}
