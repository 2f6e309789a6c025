namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data
{
	/// <summary>
	/// This class defines constant data types that refer to different types of data access facades.
	/// </summary>
	public struct IDataAccessFacadeFactory_Fields
	{
		/// <summary>
		/// VOID takes 0. DEFAULT is its own code 3, not an alias for ADO or JDBC.
		/// </summary>
		public const sbyte VOID_DATA_ACCESS_FACADE_TYPE = 0;
		public const sbyte ADO_DATA_ACCESS_FACADE_TYPE = 1;
		public const sbyte JDBC_DATA_ACCESS_FACADE_TYPE = 2;
		public const sbyte DEFAULT_DATA_ACCESS_FACADE_TYPE = 3;
	}
}
