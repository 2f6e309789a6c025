/*
 * Callback that receives the strings pushed by enumeration methods, one string per call.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IStringConsumer
	{
		// Methods
		void consumeString(string str);
	}
}
