namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.domain
{
	/// <summary>
	/// The kinds of parser a condition is checked with, one per DBMS family, and the standard one
	/// for any other.
	/// </summary>
	public struct IDDLParser_Fields
	{
		public const int STANDARD_PROCESSOR = 0;
		public const int DBMS_PROCESSOR = 1;
		public const int MSSQL_PROCESSOR = 2;
		public const int MSACCESS_PROCESSOR = 3;
		public const int ORACLE_PROCESSOR = 4;
	}
}
