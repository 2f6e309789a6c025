namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// Creates the generic (resolver independent) data types; a resolver turns one into its own
	/// native type (IDataTypeResolverAcceptor.resolve).
	/// </summary>
	public class GenericDataTypeFactory
	{
		public GenericDataTypeFactory()
		{
		}

		/// <summary>A signed integral number of the given size in bits, for example 16 for a small
		/// integer.</summary>
		public static IGenericNumericDataType createGenericBitDefinedNumericDataType(int bits)
		{
			return new GenericNumericDataType(true, false, true, bits, 0, 0);
		}

		public static IGenericNumericDataType createGenericFloatingPointNumericDataType(int bits)
		{
			return new GenericNumericDataType(true, true, true, bits, 0, 0);
		}

		public static IGenericNumericDataType createGenericDigitDefinedNumericDataType(int precision, int scale)
		{
			return new GenericNumericDataType(false, false, true, 0, precision, scale);
		}

		/// <summary>A varying size string of unspecified size.</summary>
		public static IGenericStringDataType createGenericVariableSizeStringDataType()
		{
			return new GenericStringDataType(false, false, false, 0);
		}

		public static IGenericStringDataType createGenericVariableSizeStringDataType(int size)
		{
			return new GenericStringDataType(false, false, true, size);
		}

		public static IGenericStringDataType createGenericFixedSizeStringDataType(int size)
		{
			return new GenericStringDataType(false, true, true, size);
		}

		public static IGenericStringDataType createGenericStringDataType(bool unicode, bool sizeConstant, bool sizeSpecified, int size)
		{
			return new GenericStringDataType(unicode, sizeConstant, sizeSpecified, size);
		}

		public static IGenericBooleanDataType createGenericBooleanDataType()
		{
			return new GenericBooleanDataType();
		}

		public static IGenericDateTimeDataType createGenericDateTimeDataType(bool date, bool time)
		{
			return new GenericDateTimeDataType(date, time, 0);
		}

		public static IGenericCurrencyDataType createGenericCurrencyDataType(int size, int scale)
		{
			return new GenericCurrencyDataType(size, scale);
		}

		public static IGenericUniqueIdentifierDataType createGenericUniqueIdentifierDataType()
		{
			return new GenericUniqueIdentifierDataType();
		}

		public static IGenericBinaryDataType createGenericBinaryDataType(bool sizeVarying, int size)
		{
			return new GenericBinaryDataType(sizeVarying, size);
		}
	}
}
