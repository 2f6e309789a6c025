using ADODB;

namespace com.rational.rose.dm.core.collaboration.connectivity
{
	/// <summary>
	/// Implementers of this interface will enumerate the database schemas available at the specified data source
	/// This interface provides two Recordset arrays.  The first Recordset array contains the list of
	/// database schemas along with general database information, while the second Recordset array
	/// contains the column information for all the database schemas in general.
	/// </summary>
	public interface IExecuteBatchSchema
	{
		Recordset[] SchemaRecordset { get; }
		Recordset[] SchemaColumnsRecordset { get; }

		string[] enumerateDatabaseNames();

		void chainSchemaBlock(int dbType);

		/// <summary>
		/// Reports success only as a bool. Schema and column results are read afterwards from
		/// SchemaRecordset and SchemaColumnsRecordset.
		/// </summary>
		bool executeBatchSchema();
	}
}
