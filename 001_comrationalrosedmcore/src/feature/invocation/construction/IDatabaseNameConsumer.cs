namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IDatabaseNameConsumer.
	/// </summary>
	public interface IDatabaseNameConsumer
	{
		/// <summary>
		/// Called once for each database name an enumerable yields.
		/// </summary>
		void consumeDatabaseName( string databaseName );
	}
}
