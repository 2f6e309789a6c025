namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A true/false value; it has no size.
	/// </summary>
	public interface IGenericBooleanDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
	}
}
