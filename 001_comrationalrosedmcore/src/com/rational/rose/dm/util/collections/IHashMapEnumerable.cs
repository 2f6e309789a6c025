/*
 * Lets a map hand each of its values to an object consumer.
 */
namespace com.rational.rose.dm.util.collections
{
	
	public interface IHashMapEnumerable
	{
		void  enumerate(IObjectConsumer objectConsumer);
	}
}
