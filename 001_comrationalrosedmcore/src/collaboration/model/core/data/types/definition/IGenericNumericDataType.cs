/*
 * Numeric generic type: flags for bit-based or digit-based definition, floating point, integral
 * and signed, plus precision size, bit size, size units and scale size.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IGenericNumericDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
		// Properties
		bool DefinedByBits
		{get;}
		bool DefinedByDigits
		{get;}
		bool FloatingPoint
		{get;}
		bool Integral
		{get;}
		bool Signed
		{get;}

		int PrecisionRepresentationSize
		{get;}
		int BitRepresentationSize
		{get;}
		string RepresentationSizeUnits
		{get;}
		int ScaleRepresentationSize
		{get;}
	}
}
