namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IDataSourceConsumer.
	/// </summary>
	public interface IDataSourceConsumer
	{
		/// <summary>
		/// Called once for each data source an enumerable yields.
		/// </summary>
		void consumeDataSource( IDataSource dataSource );
	}
}
