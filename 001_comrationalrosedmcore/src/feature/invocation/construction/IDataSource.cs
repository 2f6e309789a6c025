namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IDataSource.
	/// </summary>
	public interface IDataSource
	{
		/// <summary>
		/// A named data source, one entry for the connection wizards to pick.
		/// </summary>
		string Name { get; }
		/// <summary>
		/// Gives the ODBC driver that serves this data source.
		/// </summary>
		string getODBCDriverName();
	}
}
