/*
 * Root of the generic data types: a name plus the ability to accept a resolver.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IGenericDataType : IDataTypeResolverAcceptor
	{
		// Methods
		string getName();
	}
}
