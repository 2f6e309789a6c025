namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data
{
	/// <summary>
	/// The back-end type codes the facades report, equal to the factory's type codes.
	/// </summary>
	public enum DataAccessFacadeType : sbyte
	{
		NONE = IDataAccessFacadeFactory_Fields.VOID_DATA_ACCESS_FACADE_TYPE,
		ADO = IDataAccessFacadeFactory_Fields.ADO_DATA_ACCESS_FACADE_TYPE,
		JDBC = IDataAccessFacadeFactory_Fields.JDBC_DATA_ACCESS_FACADE_TYPE
	}
}
