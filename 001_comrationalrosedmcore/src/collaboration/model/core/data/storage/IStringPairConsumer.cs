/*
 * Callback that receives two strings per call, as used by enumeratePositionValuePairs.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IStringPairConsumer
	{
		// Methods
		void consumeStringPair(string str1, string str2);
	}
}
