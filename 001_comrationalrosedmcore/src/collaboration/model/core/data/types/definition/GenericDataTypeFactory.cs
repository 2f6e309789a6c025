/*
 * Gathers static creation methods for the generic types, whose constructors are internal, so these
 * methods are how code outside the assembly obtains them. Each call builds a new instance, and
 * nothing is cached or shared. The numeric methods choose one of the two GenericNumericDataType
 * modes by passing the matching flags and zeroing the fields the other mode uses.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// Creates the generic data types.
	/// </summary>
	public class GenericDataTypeFactory
	{
		/// <summary> A signed whole number of the given size in bits.</summary>
		public static IGenericNumericDataType createGenericBitDefinedNumericDataType(int bitRepresentationSize)
		{
			// For example, 32 gives "Integer(32 bits)": defined by bits, not floating point,
			// signed, with precision and scale 0.
			return new GenericNumericDataType(true, false, true, bitRepresentationSize, 0, 0);
		}
		public static IGenericNumericDataType createGenericFloatingPointNumericDataType(int bitRepresentationSize)
		{
			// The same as the bit-defined integer except for the floating-point flag. For example,
			// 64 gives "Float(64 bits)".
			return new GenericNumericDataType(true, true, true, bitRepresentationSize, 0, 0);
		}
		public static IGenericNumericDataType createGenericDigitDefinedNumericDataType(int precision, int scale)
		{
			// Bit size is 0 and signed is fixed to true. For example, (10, 2) gives
			// "Decimal(10,2)", which is not Integral, while (10, 0) is.
			return new GenericNumericDataType(false, false, true, 0, precision, scale);
		}
		/// <summary> A string whose size is left to the resolver.</summary>
		public static IGenericStringDataType createGenericVariableSizeStringDataType()
		{
			// The same as calling the sized overload with 0: not Unicode, and a varying size.
			return new GenericStringDataType(false, 0, false);
		}
		public static IGenericStringDataType createGenericVariableSizeStringDataType(int representationSize)
		{
			return new GenericStringDataType(false, representationSize, false);
		}
		public static IGenericStringDataType createGenericFixedSizeStringDataType(int representationSize)
		{
			// It differs from the varying overload only in the final flag, which marks the size as
			// constant.
			return new GenericStringDataType(false, representationSize, true);
		}
		/// <summary>
		/// The only string method here that can ask for Unicode.
		/// </summary>
		public static IGenericStringDataType createGenericStringDataType(bool unicode, int representationSize, bool representationSizeConstant)
		{
			return new GenericStringDataType(unicode, representationSize, representationSizeConstant);
		}
		public static IGenericDateTimeDataType createGenericDateTimeDataType(bool date, bool time)
		{
			return new GenericDateTimeDataType(date, time);
		}
		public static IGenericBooleanDataType createGenericBooleanDataType()
		{
			return new GenericBooleanDataType();
		}
		public static IGenericBinaryDataType createGenericBinaryDataType(bool sizeVarying, int representationSize)
		{
			return new GenericBinaryDataType(sizeVarying, representationSize);
		}
		public static IGenericCurrencyDataType createGenericCurrencyDataType(int representationSize, int representationScale)
		{
			return new GenericCurrencyDataType(representationSize, representationScale);
		}
		public static IGenericUniqueIdentifierDataType createGenericUniqueIdentifierDataType()
		{
			return new GenericUniqueIdentifierDataType();
		}
	}
}
