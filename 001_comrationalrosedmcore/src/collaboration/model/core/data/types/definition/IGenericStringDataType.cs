/*
 * String generic type: a Unicode flag, a size, whether a size is specified or constant, and the
 * size units.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IGenericStringDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
		// Properties
		bool Unicode
		{get;}
		int RepresentationSize
		{get;}
		bool RepresentationSizeSpecified
		{get;}
		bool RepresentationSizeConstant
		{get;}
		string RepresentationSizeUnits
		{get;}
	}
}
