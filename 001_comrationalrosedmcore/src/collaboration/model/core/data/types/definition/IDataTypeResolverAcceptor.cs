/*
 * Takes a resolver and yields the matching native data type.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IDataTypeResolverAcceptor
	{
		// Methods
		INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver);
	}
}
