/*
 * Translates between native and generic data types, and between native types and text. One resolve
 * overload takes a native type and returns its generic form. The other overloads each take one
 * generic kind and return a native type, so the compiler picks the overload from the argument's
 * static type. renderNativeDataType and parseRenderedNativeDataType convert a native type to and
 * from text. ResolvableDataTypes and ResolvableDataTypeRenderings list what the resolver can
 * handle.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	public interface IDataTypeResolver
	{
		// Properties
		definition.IGenericDataType[] ResolvableDataTypes
		{get;}
		string[] ResolvableDataTypeRenderings
		{get;}

		// Methods
		definition.IGenericDataType resolve(definition.INativeDataType nativeDataType);
		definition.INativeDataType resolve(definition.IGenericNumericDataType numericDataType);
		definition.INativeDataType resolve(definition.IGenericStringDataType stringDataType);
		definition.INativeDataType resolve(definition.IGenericBooleanDataType booleanDataType);
		definition.INativeDataType resolve(definition.IGenericDateTimeDataType dateTimeDataType);
		definition.INativeDataType resolve(definition.IGenericCurrencyDataType currencyDataType);
		definition.INativeDataType resolve(definition.IGenericUniqueIdentifierDataType uniqueIdentifierDataType);
		definition.INativeDataType resolve(definition.IGenericBinaryDataType binaryDataType);
		definition.INativeDataType parseRenderedNativeDataType(string renderedNativeDataType);
		string renderNativeDataType(definition.INativeDataType nativeDataType);
	}
}
