/*
 * Binary generic type: whether its size varies, the size itself, and whether that size is defined.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IGenericBinaryDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
		// Properties
		bool SizeVarying
		{get;}
		int RepresentationSize
		{get;}
		bool RepresentationSizeDefined
		{get;}
	}
}
