namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IDatabaseNameEnumerable.
	/// </summary>
	public interface IDatabaseNameEnumerable
	{
		/// <summary>
		/// Pushes each available database name into the given consumer.
		/// </summary>
		void enumerate( IDatabaseNameConsumer dataSourceConsumer );
	}
}
