using ADODB;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	/// <summary>
	/// This interface provides a service for accepting an array of ADO Recordset objects that can be
	/// used for postprocessing purposes.
	/// </summary>
	public interface IAcceptRecordsets
	{
		/// <summary>
		/// Shares the name accept with the other acceptors, so C# overloading lets one class
		/// implement several.
		/// </summary>
		void accept(Recordset[] recordsets);
	}
}
