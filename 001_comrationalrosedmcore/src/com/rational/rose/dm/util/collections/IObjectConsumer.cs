/*
 * AbstractHashMap.enumerate uses this callback to pass along each map value, one object at a time.
 */
namespace com.rational.rose.dm.util.collections
{
	
	public interface IObjectConsumer
	{
		void  consumeObject(System.Object object_Renamed);
	}
}
