namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IDataSourceEnumerable.
	/// </summary>
	public interface IDataSourceEnumerable
	{
		/// <summary>
		/// Pushes every data source into the consumer instead of returning a collection.
		/// </summary>
		void enumerate( IDataSourceConsumer dataSourceConsumer );
	}
}
