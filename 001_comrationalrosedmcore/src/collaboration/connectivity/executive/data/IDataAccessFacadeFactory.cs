namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data
{
	/// <summary>
	/// Creates a data access facade for a type code of IDataAccessFacadeFactory_Fields.
	/// </summary>
	public interface IDataAccessFacadeFactory
	{
		DataAccessFacade createDataAccessFacade(System.SByte dataAccessFacadeType, bool useSharedDataAccessFacadeStorage);
	}
}
