/*
 * Converts one native data type, or an array of them element by element.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.conversion
{
	public interface INativeDataTypeConverter
	{
		// Methods
		definition.INativeDataType convert(definition.INativeDataType nativeDataType);
		definition.INativeDataType[] convert(definition.INativeDataType[] nativeDataTypes);
	}
}
