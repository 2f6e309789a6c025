using com.rational.rose.dm.core.feature.services.engineering;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IODBCDataSource.
	/// </summary>
	public interface IODBCDataSource
	{
		/// <summary>
		/// Returns the ODBC data sources gathered in a DataSourceHashMap.
		/// </summary>
		DataSourceHashMap getODBCDataSource();
	}
}
