namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A generic type that holds true or false.
	/// </summary>
	public interface IGenericBooleanDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
	}
}
