/*
 * Thrown when a named shape has no undefined slot left, or refuses definitions.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public class DataStorageShapeFullException:DataStorageException
	{
		public DataStorageShapeFullException()
		{
		}
	}
}
