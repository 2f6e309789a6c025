/*
 * Offers its database versions by passing them to the consumer given to enumerate.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IDatabaseVersionEnumerable
	{
		void enumerate( IDatabaseVersionConsumer dbVersionConsumer );
	}
}
