/*
 * Currency generic type with a size and a scale, each paired with a flag saying whether it is
 * defined.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IGenericCurrencyDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
		// Properties
		bool RepresentationSizeDefined
		{get;}
		bool RepresentationScaleDefined
		{get;}
		int RepresentationSize
		{get;}
		int RepresentationScale
		{get;}
	}
}
