/*
 * A resolver whose native types carry an int identity plus a scale and a precision, each of which
 * can be read and set. hasScale and hasPrecision tell whether a type has those values.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.connectivity
{
	public interface IConnectivityDataTypeResolver : IDataTypeResolver
	{
		// Methods
		void setIdentity(definition.INativeDataType nativeDataType, int identity);
		int getIdentity(definition.INativeDataType nativeDataType);
		void setScale(definition.INativeDataType nativeDataType, int scale);
		int getScale(definition.INativeDataType nativeDataType);
		void setPrecision(definition.INativeDataType nativeDataType, int precision);
		int getPrecision(definition.INativeDataType nativeDataType);
		definition.INativeDataType createNativeDataType(int identity);
		/// <summary>
		/// Argument order here is scale before precision.
		/// </summary>
		definition.INativeDataType createNativeDataType(int identity, int scale, int precision);
		bool hasScale(definition.INativeDataType nativeDataType);
		bool hasPrecision(definition.INativeDataType nativeDataType);
	}
}
