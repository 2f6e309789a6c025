/*
 * Converts a native type into the target resolver's native type in two steps. First the native
 * type resolves itself to its generic type, and then that generic type resolves against the target
 * resolver. If either step yields null, it throws NativeDataTypeConversionException, with the
 * source type's ToString text as the message. The constructor is internal, and
 * NativeDataTypeConverterFactory creates the instances.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.conversion
{
	/// <summary>
	/// Converts native types of any resolver into native types of the target resolver, through
	/// their generic type.
	/// </summary>
	public class NativeDataTypeConverter : INativeDataTypeConverter
	{
		private resolution.IDataTypeResolver targetDataTypeResolver;
		
		internal NativeDataTypeConverter(resolution.IDataTypeResolver targetDataTypeResolver)
		{
			this.targetDataTypeResolver = targetDataTypeResolver;
		}
		
		public virtual definition.INativeDataType convert(definition.INativeDataType nativeDataType)
		{
			// Step one moves from the source's native type to the neutral generic type. A null
			// result means the source's own resolver does not know the type.
			definition.IGenericDataType genericDataType = nativeDataType.resolve();
			if (genericDataType == null)
				throw new NativeDataTypeConversionException(nativeDataType.ToString());
			// Step two asks the target resolver for its native type. A null result means the
			// target has no equivalent.
			definition.INativeDataType convertedDataType = genericDataType.resolve(targetDataTypeResolver);
			if (convertedDataType == null)
				throw new NativeDataTypeConversionException(nativeDataType.ToString());
			return convertedDataType;
		}
		
		public virtual definition.INativeDataType[] convert(definition.INativeDataType[] nativeDataTypes)
		{
			definition.INativeDataType[] convertedDataTypes = new definition.INativeDataType[nativeDataTypes.Length];
			// Elements are converted in order, so the first one that fails throws and no partial
			// array is returned.
			for (int i = 0; i < nativeDataTypes.Length; i++)
				convertedDataTypes[i] = convert(nativeDataTypes[i]);
			return convertedDataTypes;
		}
	}
}
