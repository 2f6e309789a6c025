/*
 * Receives database versions, one int per call, from IDatabaseVersionEnumerable.enumerate.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IDatabaseVersionConsumer
	{
		void consumeDatabaseVersion( int version );
	}
}
