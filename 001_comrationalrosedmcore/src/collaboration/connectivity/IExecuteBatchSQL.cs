using ADODB;

namespace com.rational.rose.dm.core.collaboration.connectivity
{
	/// <summary>
	/// Implementers of this interface may accept an array of SQL commands or Database Stored Procedures as
	/// string data and added it to a list of commands that will be submitted as a single execution block in accordance
	/// with an underlying data access service.  Upon submission of all data, an Recordset[] object is made
	/// available.  This Recordset object is an array of ADO Recordset objects, which, if submitted in order of
	/// the original commands chained, will correspond to the results of executing each command.
	/// </summary>
	public interface IExecuteBatchSQL
	{
		void chainSQLCommand(string[] sqlCmds);

		/// <summary>
		/// Submits everything chained so far as one block. A result's index matches its command's
		/// position, so keep the chaining order stable.
		/// </summary>
		Recordset[] executeBatchSQL();
	}
}
